/*
 * An item's tip, as one instance: Open finds it or loads it, shows the item's name, and sets the
 * two buttons, each of which closes the tip and then runs its action.
 */
using Common;
using Locale;
using UnityEngine;

/// <summary>
/// An item's tip: its name, and up to two buttons that run what they were given.
/// </summary>
public class ItemTips : UIScene
{
    public static ItemTips Open(int itemId, UIEventListener.VoidDelegate left, UIEventListener.VoidDelegate right)
    {
        ItemTips tips = UIManager.Instance.FindUISceneByType<ItemTips>();
        if (tips == null)
        {
            tips = UIManager.Instance.OpenScene<ItemTips>("UI/Panel/Tips/ItemTips");
        }

        tips.gameObject.SetActive(true);
        tips.transform.Find("Name").GetComponent<UILabel>().text = ItemSet.GetName(itemId);
        tips.SetButton("ButtonLeft", left);
        tips.SetButton("ButtonRight", right);
        return tips;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this);
    }

    void SetButton(string path, UIEventListener.VoidDelegate action)
    {
        GameObject button = transform.Find(path).gameObject;
        // The handler is set even for a null action; hiding the button is what keeps it from being
        // clicked.
        button.SetActive(action != null);
        UIEventListener.Get(button).onClick = go =>
        {
            // The tip closes before the action runs, and the action gets the clicked button.
            UIManager.Instance.CloseScene(this);
            action(go);
        };
    }
}
