/// <summary>
/// The improvement tips of RevivalPanel, by their objects' names.
/// </summary>
public enum Tip
{
    EQUIP = 1,
    HORSE = 2,
    TRANS = 3,
    CAST = 4,
}
