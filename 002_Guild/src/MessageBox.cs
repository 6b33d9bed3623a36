// CopyClearPanel names the message box MessageBoxPanel.
global using MessageBoxPanel = MessageBox;
using Common;
using UnityEngine;

/// <summary>
/// The message box of SinglePanelMgr.MessagePanel: a text, and an OK and a Cancel button that
/// run what they were given and close the box. A prompt has no buttons and closes by itself.
/// </summary>
public class MessageBox : UIScene
{
    public const float PromptSeconds = 3;

    /// <summary>Shows a message in the box, opening it if it is not open.</summary>
    public static MessageBox Show(MsgType type, string text, ButtonInformation ok, ButtonInformation cancel)
    {
        MessageBox box = UIManager.Instance.FindUISceneByType<MessageBox>();
        if (box == null)
        {
            box = UIManager.Instance.OpenScene<MessageBox>("UI/Panel/Common/MessageBox");
        }

        box.gameObject.SetActive(true);
        box.transform.Find("Text").GetComponent<UILabel>().text = text;
        bool prompt = type == MsgType.SystemPrompt;
        box.SetButton("ButtonOk", prompt ? null : ok ?? new ButtonInformation { buttonName = Locale.TextManager.Instance.GetTextConfirm() });
        box.SetButton("ButtonCancel", prompt ? null : cancel);
        box.CancelInvoke("Close");
        if (prompt)
        {
            box.Invoke("Close", PromptSeconds);
        }

        return box;
    }

    void SetButton(string path, ButtonInformation info)
    {
        Transform button = transform.Find(path);
        button.gameObject.SetActive(info != null);
        if (info == null)
        {
            return;
        }

        button.Find("Label").GetComponent<UILabel>().text = info.buttonName;
        UIEventListener.Get(button.gameObject).onClick = go =>
        {
            Close();
            if (info.buttonDelegate != null)
            {
                info.buttonDelegate(go);
            }
        };
    }

    void Close()
    {
        UIManager.Instance.CloseScene(this);
    }
}
