using System.Collections.Generic;
using Common;
using Locale;
using UnityEngine;

/// <summary>
/// The options on another player, opened beside what was clicked (a team member's row, ...): the
/// player's name and one button for each option the opener asks for, the extra (Ex) options being
/// the opener's own texts. A click hands the option to onOption and closes the panel.
/// </summary>
public class MutualPanel : UIScene
{
    /// <summary>The options; the opener asks for them by bits (1 &lt;&lt; option).</summary>
    public enum TOption
    {
        AddFriend,
        AddBlack,
        SendMail,
        /// <summary>The opener's own options, one a text of its list.</summary>
        Ex,
    }

    /// <summary>Handles an option on the player (ex: the index of an Ex option's text); true when it was handled.</summary>
    public delegate bool OnOption(TOption opt, ulong id, ulong code, string name, int ex);

    public OnOption onOption;

    string m_name;
    ulong m_id;
    ulong m_code;

    /// <summary>
    /// Opens the options of the player of that name, role id and character code, for the options
    /// whose bits are set, beside the object that was clicked; optEx are the texts of the Ex options.
    /// </summary>
    public static MutualPanel Open(string name, ulong id, ulong code, uint option, GameObject go, List<string> optEx)
    {
        MutualPanel panel = UIManager.Instance.FindUISceneByType<MutualPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<MutualPanel>("UI/Panel/Mutual/MutualPanel");
        }

        panel.gameObject.SetActive(true);
        panel.Show(name, id, code, option, go, optEx);
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("Anchor/Close").gameObject).onClick = go => Close();
        SetOption("Anchor/AddFriend", TOption.AddFriend, 0, TextDef.option_add_friend);
        SetOption("Anchor/AddBlack", TOption.AddBlack, 0, TextDef.option_add_to_black_list);
        SetOption("Anchor/SendMail", TOption.SendMail, 0, TextDef.option_send_mail);
    }

    void SetOption(string path, TOption opt, int ex, TextDef text)
    {
        Transform button = transform.Find(path);
        button.Find("Label").GetComponent<UILabel>().text = TextManager.GetText_S(text);
        UIEventListener.Get(button.gameObject).onClick = go => Pick(opt, ex);
    }

    void Show(string name, ulong id, ulong code, uint option, GameObject go, List<string> optEx)
    {
        m_name = name;
        m_id = id;
        m_code = code;
        onOption = null;
        Transform anchor = transform.Find("Anchor");
        if (go != null)
        {
            anchor.position = go.transform.position;
        }

        anchor.Find("Name").GetComponent<UILabel>().text = name;
        anchor.Find("AddFriend").gameObject.SetActive(Has(option, TOption.AddFriend));
        anchor.Find("AddBlack").gameObject.SetActive(Has(option, TOption.AddBlack));
        anchor.Find("SendMail").gameObject.SetActive(Has(option, TOption.SendMail));

        // One button for each Ex text, cloned from the hidden ExTmp as Ex0, Ex1, ...
        Transform template = anchor.Find("ExTmp");
        for (int i = 0; anchor.Find("Ex" + i) != null; i++)
        {
            Object.DestroyImmediate(anchor.Find("Ex" + i).gameObject);
        }

        for (int i = 0; Has(option, TOption.Ex) && optEx != null && i < optEx.Count; i++)
        {
            GameObject button = NGUITools.AddChild(anchor.gameObject, template.gameObject);
            button.name = "Ex" + i;
            button.SetActive(true);
            button.transform.Find("Label").GetComponent<UILabel>().text = optEx[i];
            int ex = i;
            UIEventListener.Get(button).onClick = b => Pick(TOption.Ex, ex);
        }
    }

    static bool Has(uint option, TOption opt)
    {
        return (option & (1u << (int)opt)) != 0;
    }

    /// <summary>
    /// Hands the option to onOption. (This client has no friends, blacklist or mail of its own to
    /// send: an option that onOption does not handle only closes the panel.)
    /// </summary>
    void Pick(TOption opt, int ex)
    {
        OnOption handler = onOption;
        Close();
        if (handler != null)
        {
            handler(opt, m_id, m_code, m_name, ex);
        }
    }

    void Close()
    {
        UIManager.Instance.CloseScene(this, true);
    }
}
