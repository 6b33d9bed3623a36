/// <summary>
/// The game's functions that open with the role's level (the main menu table's ids).
/// </summary>
public enum TMenuType
{
    Rune = 1,
    ResourceMake_Item = 2,
    ResourceMake_Equip = 3,
    MadeaArtifact = 4,
    Equip = 5,
    Mount = 6,
    TransformP = 7,
    Diamond = 8,
    Daily = 9,
    Welfare = 10,
    DailyActive = 11,
    Achievement = 12,
    Rank = 13,
    RechargeActivity = 14,
    SecretShop = 15,
    LotteryForm = 16,
    TreasureTower = 17,
    RechargeReturn = 18,
    FaceBook = 19,
    Bag = 20,
    DarkLand = 21,
    PetPVE = 22,
}
