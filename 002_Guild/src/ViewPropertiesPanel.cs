/*
 * Shows a titled list of properties. Open reuses the panel already present or loads it from its
 * prefab, then writes the given title and text into its Title and Text labels on every call.
 */
using Common;

/// <summary>
/// A list of properties under a title.
/// </summary>
public class ViewPropertiesPanel : UIScene
{
    public static ViewPropertiesPanel Open(string title, string text)
    {
        ViewPropertiesPanel panel = UIManager.Instance.FindUISceneByType<ViewPropertiesPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<ViewPropertiesPanel>("UI/Panel/Tips/ViewPropertiesPanel");
        }

        // Activating on each call shows again a found panel that was inactive.
        panel.gameObject.SetActive(true);
        panel.transform.Find("Title").GetComponent<UILabel>().text = title;
        panel.transform.Find("Text").GetComponent<UILabel>().text = text;
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this);
    }
}
