/// <summary>
/// The role's careers (the role's Career property).
/// </summary>
public enum Career
{
    Knight = 1,
    Magician = 2,
    Bravo = 3,
    SoulReaper = 4,
    Mechanic = 5,
}
