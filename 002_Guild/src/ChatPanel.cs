using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// The chat panel: the system messages posted to chat (SystemMsg), one row each, oldest first.
/// The messages are kept while the panel is closed and shown when it opens.
/// </summary>
public class ChatPanel : UIScene
{
    static readonly List<string> m_systemMsgs = new List<string>();

    /// <summary>Posts a text to chat as a system message.</summary>
    public static void SystemMsg(string text)
    {
        m_systemMsgs.Add(text);
        ChatPanel panel = UIManager.Instance.FindUISceneByType<ChatPanel>();
        if (panel != null)
        {
            panel.AddRow(text);
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        foreach (string text in m_systemMsgs)
        {
            AddRow(text);
        }
    }

    /// <summary>A row cloned from the hidden template Messages/Message, showing the text.</summary>
    void AddRow(string text)
    {
        Transform list = transform.Find("Messages");
        GameObject row = NGUITools.AddChild(list.gameObject, list.Find("Message").gameObject);
        row.name = "Message";
        row.SetActive(true);
        row.GetComponent<UILabel>().text = text;
    }
}
