using Common;

namespace DarkLand
{
    /// <summary>The dark land's info panel; it closes when the player leaves the dark land.</summary>
    public class DarkLandInfoPanel : UIScene
    {
        public static void Close()
        {
            DarkLandInfoPanel panel = UIManager.Instance.FindUISceneByType<DarkLandInfoPanel>();
            if (panel != null)
            {
                UIManager.Instance.CloseScene(panel, true);
            }
        }
    }
}
