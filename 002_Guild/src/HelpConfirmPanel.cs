/*
 * Shows a confirmation dialog with Close, Enter and Help buttons. Open reuses an existing dialog
 * or creates one, then stores the two callbacks. Each button runs its callback, if any, and then
 * closes the dialog. Start wires the buttons once and fills the localised labels.
 */
using UnityEngine;
using Common;
using Effect;
using Locale;

public class HelpConfirmPanel : UIScene 
{
    private UIEventListener.VoidDelegate m_enterCall = null;
    private UIEventListener.VoidDelegate m_helpCall = null;

    /// <summary>
    /// Callbacks are replaced on every Open. The button handlers read the fields at click time, so
    /// a reopened dialog runs the latest callbacks.
    /// </summary>
    public static HelpConfirmPanel Open(UIEventListener.VoidDelegate enterCall, UIEventListener.VoidDelegate helpCall)
    {
        HelpConfirmPanel teamSampleUI = Singleton<UIManager>.Instance.FindUISceneByType<HelpConfirmPanel>();
        if (teamSampleUI == null)
        {
            teamSampleUI = Singleton<UIManager>.Instance.OpenScene<HelpConfirmPanel>("UI/Panel/Copy/HelpConfirmPanel", true, true, true);
        }
        else
        {
            teamSampleUI.gameObject.SetActive(true);
        }
        teamSampleUI.m_enterCall = enterCall;
        teamSampleUI.m_helpCall = helpCall;
        return teamSampleUI;
    }

    /// <summary>
    /// Does nothing if no dialog is open.
    /// </summary>
    public static void Close()
    {
        HelpConfirmPanel HelpConfirmPanel = Singleton<UIManager>.Instance.FindUISceneByType<HelpConfirmPanel>();
        if (HelpConfirmPanel != null)
        {
            Singleton<UIManager>.Instance.CloseScene(HelpConfirmPanel, true);
        }
    }

    // Use this for initialization
    public void Start () 
    {
        UIEventListener.Get(transform.FindChild("Anchor/Offset/Close").gameObject).onClick = 
            (go) =>
            {
                Close();
            };

        UIEventListener.Get(transform.FindChild("Anchor/Offset/Enter").gameObject).onClick =
            (go) =>
            {
                // The callback runs before Close and receives the clicked button's GameObject.
                if (m_enterCall != null)
                {
                    m_enterCall(go);
                }
                Close();
            };

        UIEventListener.Get(transform.FindChild("Anchor/Offset/Help").gameObject).onClick =
            (go) =>
            {
                if (m_helpCall != null)
                {
                    m_helpCall(go);
                }
                Close();
            };

        UILabel helpBtnText = transform.FindChild("Anchor/Offset/Help/Text").GetComponent<UILabel>();
        helpBtnText.text = Singleton<TextManager>.Instance.GetText(TextDef.HelpFriend);

        UILabel enterBtnText = transform.FindChild("Anchor/Offset/Enter/Text").GetComponent<UILabel>();
        enterBtnText.text = Singleton<TextManager>.Instance.GetText(TextDef.Enter);
        UILabel infoText = transform.FindChild("Anchor/Offset/InformationText/Text").GetComponent<UILabel>();
        infoText.text = Singleton<TextManager>.Instance.GetText(TextDef.NotUseJiafang);
    }

    // Update is called once per frame
    void Update () 
    {
    }
}
