using Common;

/// <summary>
/// Plain stand-in for the recharge shop, where diamonds are bought through the store's billing
/// (not part of this client): it opens, and nothing can be paid in it.
/// </summary>
public class RechargePanel : UIScene
{
    public static RechargePanel Open()
    {
        RechargePanel scene = UIManager.Instance.FindUISceneByType<RechargePanel>();
        if (scene == null)
        {
            scene = UIManager.Instance.OpenScene<RechargePanel>("UI/Panel/Recharge/RechargePanel");
        }

        scene.gameObject.SetActive(true);
        return scene;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
