using Common;

/// <summary>
/// The character panel: the role's equipment page (roleEquipPanel), from which the wardrobe
/// (FashionPanel) opens.
/// </summary>
public class CharacterPanel : UIScene
{
    public RoleEquipPanel roleEquipPanel;
}
