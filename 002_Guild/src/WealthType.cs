/// <summary>
/// The kinds of money.
/// </summary>
public enum WealthType
{
    Gold = 1,
    BindGold = 2,
    Diamond = 3,
    BindDiamond = 4,
}
