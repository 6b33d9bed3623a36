using Common;

/// <summary>
/// The preview of the pet that an item (a pet egg, use type 14) gives: the item's name.
/// </summary>
public class RechargeShowPetPanel : UIScene
{
    public static RechargeShowPetPanel Open(Database.Item item)
    {
        RechargeShowPetPanel panel = UIManager.Instance.FindUISceneByType<RechargeShowPetPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<RechargeShowPetPanel>("UI/Panel/Recharge/RechargeShowPetPanel");
        }

        panel.gameObject.SetActive(true);
        panel.transform.Find("Name").GetComponent<UILabel>().text = item.name;
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this);
    }
}
