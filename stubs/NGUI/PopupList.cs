// Stand-in for the game's popup list widget (PopupList, an addition to NGUI, not NGUI's
// UIPopupList): a list of options that opens up or down from its button. Here each option is a
// child object named by its index, with a label of its text; a click on one runs changed with the
// option's index and object. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class PopupList : MonoBehaviour
{
    /// <summary>Which way the list opens from its button.</summary>
    public enum Expanding
    {
        Down,
        Up,
    }

    public delegate void OnChanged(int index, GameObject option);

    /// <summary>Runs when an option is picked.</summary>
    public OnChanged changed;

    public List<string> items = new List<string>();
    /// <summary>A value for each option (may be null).</summary>
    public List<object> itemData;
    public Expanding expanding;

    /// <summary>Sets the options: one child object for each, in order.</summary>
    public void SetOptions(List<string> names, Expanding expanding, List<object> data)
    {
        items = new List<string>(names);
        itemData = data;
        this.expanding = expanding;
        for (int i = 0; ; i++)
        {
            Transform old = transform.Find(i.ToString());
            if (old == null)
            {
                break;
            }

            Object.DestroyImmediate(old.gameObject);
        }
        for (int i = 0; i < items.Count; i++)
        {
            var option = new GameObject(i.ToString());
            option.transform.parent = transform;
            option.AddComponent<UILabel>().text = items[i];
            int index = i;
            UIEventListener.Get(option).onClick = go => Pick(index, go);
        }
    }

    void Pick(int index, GameObject option)
    {
        if (changed != null)
        {
            changed(index, option);
        }
    }
}
