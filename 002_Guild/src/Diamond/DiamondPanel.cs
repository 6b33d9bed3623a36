using Common;

namespace Diamond
{
    /// <summary>
    /// Plain stand-in for the gem panel, whose pages are not part of this client: it opens and
    /// closes.
    /// </summary>
    public class DiamondPanel : UIScene
    {
        public static DiamondPanel Open()
        {
            DiamondPanel panel = UIManager.Instance.FindUISceneByType<DiamondPanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<DiamondPanel>("UI/Panel/Diamond/DiamondPanel");
            }

            panel.gameObject.SetActive(true);
            return panel;
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        }
    }
}
