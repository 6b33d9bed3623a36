using Common;

/// <summary>
/// The character panel: the role's equipment page (roleEquipPanel), from which the wardrobe
/// (FashionPanel) opens.
/// </summary>
public class CharacterPanel : UIScene
{
    public enum PanelType
    {
        RolePackage,
    }

    public RoleEquipPanel roleEquipPanel;

    void Awake()
    {
        roleEquipPanel = transform.Find("RoleEquipPanel").GetComponent<RoleEquipPanel>();
    }

    /// <summary>Shows the page of that type: the role's equipment and bag.</summary>
    public void SetPanelTrue(PanelType type)
    {
        roleEquipPanel.gameObject.SetActive(true);
    }
}
