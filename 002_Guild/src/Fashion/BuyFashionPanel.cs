using Common;
using PelnoTra;

namespace Fashion
{
    /// <summary>
    /// Buying or renewing a fashion: it shows the fashion and its time left (no message of this
    /// client buys one).
    /// </summary>
    public class BuyFashionPanel : UIScene
    {
        public static BuyFashionPanel Open(FashionData data)
        {
            BuyFashionPanel panel = UIManager.Instance.FindUISceneByType<BuyFashionPanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<BuyFashionPanel>("UI/Panel/Fashion/BuyFashionPanel");
            }

            panel.gameObject.SetActive(true);
            panel.transform.Find("Name").GetComponent<UILabel>().text = data.Name[ItemCheck.GetCareer];
            panel.transform.Find("Time").GetComponent<UILabel>().text = data.TimeDes;
            return panel;
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        }
    }
}
