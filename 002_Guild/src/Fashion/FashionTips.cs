/*
 * Shows one fashion's tip, reusing the open tip or opening a new one, and fills its name, time and
 * description labels from FashionData.
 */
using Common;

namespace Fashion
{
    /// <summary>
    /// A fashion's tip: its name for a career, its time left and its description.
    /// </summary>
    public class FashionTips : UIScene
    {
        public static FashionTips Open(int career, FashionData data)
        {
            FashionTips tips = UIManager.Instance.FindUISceneByType<FashionTips>();
            if (tips == null)
            {
                tips = UIManager.Instance.OpenScene<FashionTips>("UI/Panel/Tips/FashionTips");
            }

            tips.gameObject.SetActive(true);
            // The career must run from 1 to one less than the name array's length, since
            // FashionData fills names from index 1; other values leave the name blank.
            tips.transform.Find("Name").GetComponent<UILabel>().text = career > 0 && career < data.Name.Length ? data.Name[career] : string.Empty;
            tips.transform.Find("Time").GetComponent<UILabel>().text = data.TimeDes;
            tips.transform.Find("Des").GetComponent<UILabel>().text = data.OriginDes;
            return tips;
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this);
        }
    }
}
