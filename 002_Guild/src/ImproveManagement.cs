/// <summary>
/// The equipment improving panel's pages.
/// </summary>
public static class ImproveManagement
{
    public enum PanelType
    {
        Equip,
    }
}
