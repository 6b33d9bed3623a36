/*
 * Shows the outcome of the wedding activity: time taken, progress reached and a score line. The
 * panel closes itself after a server-given number of seconds, or when the leave prompt is clicked.
 * UpdateResult fills the labels and sets the wait that the repeating CountDown call, started in
 * Awake, consumes; ClosePanel cancels that call before closing.
 */
using Common;
using Locale;
using Network;
using UnityEngine;

public class MarrigeResultPanel : UIScene
{
    private UILabel m_txtCostTime;

    private UILabel m_level;

    private UILabel m_LeavePrompt;

    private uint m_costTime;

    private int m_completedProgress;

    private int m_timeWait;

    private UILabel m_Score1;

    /// <summary>
    /// Holds the score label's original prefab text as a format template, so repeated UpdateResult
    /// calls always format from it rather than from an already filled string.
    /// </summary>
    private string m_scoreStr = string.Empty;

    public static MarrigeResultPanel Open()
    {
        MarrigeResultPanel uiscene = Singleton<UIManager>.Instance.FindUISceneByType<MarrigeResultPanel>();
        if (uiscene == null)
        {
            uiscene = Singleton<UIManager>.Instance.OpenScene<MarrigeResultPanel>("UI/Panel/Marriage/MarrigeResultPanel", true, true, true);
        }
        else
        {
            uiscene.gameObject.SetActive(true);
        }
        return uiscene;
    }

    private void Awake()
    {
        Transform transform = base.transform.FindChild("Anchor/Offset");
        this.m_txtCostTime = transform.FindChild("Past/Time/Name").GetComponent<UILabel>();
        this.m_level = transform.FindChild("Past/Gold/m_completedProgress").GetComponent<UILabel>();
        this.m_LeavePrompt = transform.FindChild("Past/LeavePrompt").GetComponent<UILabel>();
        this.m_Score1 = transform.FindChild("Past/Score1").GetComponent<UILabel>();
        this.m_scoreStr = this.m_Score1.text;
        UIEventListener.Get(this.m_LeavePrompt.gameObject).onClick = new UIEventListener.VoidDelegate(this.btnLeaveHandler);
        base.InvokeRepeating("CountDown", 0f, 1f);
    }

    /// <summary>
    /// Runs every second but acts only while the wait is positive. At zero the panel closes, and
    /// the prompt text is still written once more with 0.
    /// </summary>
    private void CountDown()
    {
        if (this.m_timeWait > 0)
        {
            this.m_timeWait--;
            if (this.m_timeWait <= 0)
            {
                this.ClosePanel();
            }
            this.m_LeavePrompt.text = string.Format(TextManager.GetText_S(TextDef.SettingPanel_75), this.m_timeWait);
        }
    }

    public void UpdateResult(Network.Messages.GS2U_MarriageFastrackAllEnd_Sync msg)
    {
        this.m_costTime = msg.m_costTime;
        // Cost seconds become mm:ss with minutes uncapped; for example, 125 gives 02:05 and 3725
        // gives 62:05.
        uint num = this.m_costTime / 60u;
        string text = num.ToString("D2") + ":";
        num = this.m_costTime % 60u;
        text += num.ToString("D2");
        this.m_completedProgress = msg.m_completedProgress;
        this.m_level.text = string.Format(TextManager.GetText_S(TextDef.MarriageSuccessPanel_58), this.m_completedProgress);
        this.m_txtCostTime.text = string.Format(TextManager.GetText_S(TextDef.StatisticSuccessPanel_0), text);
        // A wait of 0 leaves the panel open until the leave prompt is clicked.
        this.m_timeWait = (int)msg.m_timeWait;
        this.m_Score1.text = string.Format(this.m_scoreStr, this.m_completedProgress);
    }

    private void btnLeaveHandler(GameObject go)
    {
        this.ClosePanel();
    }

    private void ClosePanel()
    {
        base.CancelInvoke("CountDown");
        Singleton<UIManager>.Instance.CloseScene(this, true);
    }
}
