/*
 * Shows either a countdown number or a duel result text on one panel, and plays the matching
 * sound. CountDownPanelLogic drives it through ChangeCountDownShow, ShowResult and the two hide
 * methods. Showing a number hides the result, and showing a result hides the number, so each of
 * these calls leaves at most one of the two visible. Awake finds both labels under Anchor/Offset;
 * if that node is missing, the labels stay null.
 */
using UnityEngine;
using Common;

public class CountDownPanel : UIScene {

    /***************************UI Component*******************************/
    private UILabel m_numLabel;//数字的Label
    private UILabel m_resultLabel;//结果的Label

    #region Unity method

    private void Awake()
    {
        UnityEngine.Transform Offset = transform.Find("Anchor/Offset");
        if (null != Offset)
        {
            m_numLabel = Offset.Find("Num").GetComponent<UILabel>();
            m_resultLabel = Offset.Find("Result").GetComponent<UILabel>();
        }
    }

    #endregion

    #region delegate method

    /// <summary>
    /// The number comes from the logic singleton rather than from a parameter. A value of 0 leaves
    /// the previous text in place but still shows the label, and only 1 to 5 play a tick sound.
    /// </summary>
    public void ChangeCountDownShow()
    {
        m_numLabel.gameObject.SetActive(true);
        int num = Singleton<PanelLogicManager>.Instance.countDownPanelLogic.CountDownNumShow;
        if (0 != num)
        {
            m_numLabel.text = num.ToString();
        }
        HiddenResult();
        if (num > 0 && num <= 5)
        {
            // Maps the shown number to a sound: the countdown events follow
            // CombatStartCountdown_5 in order, so num 5 plays CombatStartCountdown_5 and num 1
            // plays the event four after it.
            EventSound.play((EventSound.TEvent)(((int)EventSound.TEvent.CombatStartCountdown_5) + 5 - num), false);
        }
    }

    public void HiddenCountDownShow()
    {
        m_numLabel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Result 0 means lose, 1 success and 2 time over. Any other value keeps the old result text
    /// but still shows the label and hides the number.
    /// </summary>
    public void ShowResult(int result)
    {
        if (0 == result)
        {
            m_resultLabel.text = Locale.TextManager.GetText_S(Locale.TextDef.Lose_Text);
            EventSound.play(EventSound.TEvent.CombatLose, false);
        }
        else if (1 == result)
        {
            m_resultLabel.text = Locale.TextManager.GetText_S(Locale.TextDef.Success_Text);
            EventSound.play(EventSound.TEvent.CombatSccess, false);
        }
        else if (2 == result)
        {
            m_resultLabel.text = Locale.TextManager.GetText_S(Locale.TextDef.TimeOver_Text);
            EventSound.play(EventSound.TEvent.CombatTimeIsOver, false);
        }
        m_resultLabel.gameObject.SetActive(true);
        HiddenCountDownShow();
    }

    public void HiddenResult()
    {
        m_resultLabel.gameObject.SetActive(false);
    }

    #endregion
}
