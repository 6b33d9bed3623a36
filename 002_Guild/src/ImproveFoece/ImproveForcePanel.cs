using Common;

namespace ImproveFoece
{
    /// <summary>
    /// The improve-your-power page of the daily menu; DailyManager closes it with the daily panel.
    /// </summary>
    public class ImproveForcePanel : UIScene
    {
        void Awake()
        {
            UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        }
    }
}
