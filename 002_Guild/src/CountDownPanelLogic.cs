/*
 * Runs a time-based countdown and a timed result display, polled through Tick and pushed to the
 * CountDownPanel held by SinglePanelMgr. SetCountDown starts or stops the countdown. TickCountNum
 * derives the shown second from GameTime milliseconds and ends the countdown once the full
 * duration has passed. The DuelResultShow setter records a result, stops any running countdown and
 * stamps the time; TickResultShow clears the result 5000 ms later. The panel is closed only when
 * neither a countdown nor a result is still active, so whichever finishes last closes it.
 */
using UnityEngine;
using Common;

public class CountDownPanelLogic {

    #region const field

    /// <summary>
    /// Upper bound in seconds for a countdown, and the default length when no time is passed.
    /// </summary>
    private const int m_maxCountdownTime = 5;
    /// <summary>
    /// How long a result stays visible, in milliseconds, measured from the moment the result was
    /// set.
    /// </summary>
    private const int m_showResultTime = 5000;

    #endregion

    #region public method

    public int CountDownNumShow
    {
        get
        {
            return m_countDownNumShow;
        }
    }

    public int DuelResultShow
    {
        get
        {
            return m_result;
        }
        set
        {
            // Only 0, 1 and 2 are accepted. Any other value is ignored completely: no display
            // change and no new timestamp.
            if (-1 < value && 3 > value)
            {
                m_result = value;
                CountDownPanel countDownPanel = Singleton<SinglePanelMgr>.Instance.countDownPanel;
                if (null != countDownPanel)
                {
                    countDownPanel.ShowResult(m_result);
                }
                if (IsCountdown)
                {
                    SetCountDown(false);
                }
                m_showResultTimeMark = GameTime.GetNowTimeMillisecond();
            }
        }
    }

    public DuelCountDownState CountDownState
    {
        get
        {
            return m_countDownState;
        }
    }

    public bool IsCountdown
    {
        get
        {
            return m_isCountdown;
        }
    }

    public bool IsDuelCountdownTimeFinish
    {
        get
        {
            return m_isDuelCountdownTimeFinish;
        }
    }

    /// <summary>
    /// A countdownTime above 5 is clamped, so 8 becomes 5. Smaller values, including zero or
    /// negative ones, pass unchanged. Starting a countdown resets the finish flag, stamps the start
    /// time, shows the full count and drops any pending result. Stopping it only hides the number.
    /// </summary>
    public void SetCountDown(bool value, DuelCountDownState state = DuelCountDownState.Undefine, int countdownTime = m_maxCountdownTime)
    {
        m_isCountdown = value;
        m_countDownState = state;
        if (m_maxCountdownTime < countdownTime)
        {
            countdownTime = m_maxCountdownTime;
        }
        m_countdownTime = countdownTime;
        if (IsCountdown)
        {
            m_isDuelCountdownTimeFinish = false;
            m_countdownTimeMark = GameTime.GetNowTimeMillisecond();
            m_countDownNumShow = m_countdownTime;
            CountDownPanel countDownPanel = Singleton<SinglePanelMgr>.Instance.countDownPanel;
            if (null != countDownPanel)
            {
                countDownPanel.ChangeCountDownShow();
            }
            // Dropping the pending result stops TickResultShow from later hiding the label and
            // closing the panel in the middle of the new countdown.
            if (-1 != m_result)
            {
                m_result = -1;
            }
        }
        else
        {
            CountDownPanel countDownPanel = Singleton<SinglePanelMgr>.Instance.TryGetCountDownPanel();
            if (null != countDownPanel)
            {
                countDownPanel.HiddenCountDownShow();
            }
        }
    }


    /// <summary>
    /// Both steps read GameTime themselves, so the time between calls only affects how promptly a
    /// change appears.
    /// </summary>
    public void Tick(float deltaTime)
    {
        TickCountNum();
        TickResultShow();
    }

    #endregion

    #region private method

    private void TickCountNum()
    {
        if (IsCountdown)
        {
            double timeNow = GameTime.GetNowTimeMillisecond();
            // The check is strictly greater than. For a 3-second countdown the label shows 3 from
            // 0 to 999 ms, 2 until 1999 and 1 until 2999. At exactly 3000 ms num is 0, which keeps
            // the "1" text, and the countdown ends only after 3000 ms.
            if (timeNow - m_countdownTimeMark > m_countdownTime * 1000)
            {
                m_isDuelCountdownTimeFinish = true;
                m_isCountdown = false;
                m_countdownTimeMark = timeNow;
                CountDownPanel countDownPanel = Singleton<SinglePanelMgr>.Instance.TryGetCountDownPanel();
                if (null != countDownPanel)
                {
                    // Only the Undefine state plays the combat start sound when the countdown
                    // ends; other states finish silently.
                    if (DuelCountDownState.Undefine == m_countDownState)
                    {
                        EventSound.play(EventSound.TEvent.CombatStart, false);
                    }
                    countDownPanel.HiddenCountDownShow();
                    // If a result is still pending, the panel stays open and TickResultShow closes
                    // it after the result time runs out.
                    if(-1 == m_result)
                    {
                        Singleton<UIManager>.Instance.CloseScene(countDownPanel, true);
                    }
                }
            }
            else
            {
                int num = m_countdownTime - (int)((timeNow - m_countdownTimeMark) / 1000);
                if (num != m_countDownNumShow)
                {
                    m_countDownNumShow = num;
                    CountDownPanel countDownPanel = Singleton<SinglePanelMgr>.Instance.TryGetCountDownPanel();
                    if (null != countDownPanel)
                    {
                        countDownPanel.ChangeCountDownShow();
                    }
                }
            }
        }
    }

    private void TickResultShow()
    {
        if (-1 != m_result)
        {
            double timeNow = GameTime.GetNowTimeMillisecond();
            if (timeNow - m_showResultTimeMark >= m_showResultTime)
            {
                m_result = -1;
                CountDownPanel countDownPanel = Singleton<SinglePanelMgr>.Instance.TryGetCountDownPanel();
                if (null != countDownPanel)
                {
                    countDownPanel.HiddenResult();
                    // A countdown started during the result display keeps the panel open.
                    if (!m_isCountdown)
                    {
                        Singleton<UIManager>.Instance.CloseScene(countDownPanel, true);
                    }
                }
            }
        }
    }

    #endregion

    #region event handler method

    public void EnterToLoginInitData()
    {
        ClearData();
    }

    public void BackToLoginClearData()
    {
        ClearData();
    }

    #endregion


    

    #region tool method

    /// <summary>
    /// Leaves m_result and m_countDownState as they are. The shown number falls back to the last
    /// countdown length.
    /// </summary>
    private void ClearData()
    {
        m_isCountdown = false;
        m_isDuelCountdownTimeFinish = false;
        m_countdownTimeMark = 0;
        m_countDownNumShow = m_countdownTime;
    }

    #endregion

    #region private field

    /// <summary>
    /// Starts at 3 and is replaced by each SetCountDown call. ClearData copies it into the shown
    /// number.
    /// </summary>
    private int m_countdownTime = 3;
    private DuelCountDownState m_countDownState = DuelCountDownState.Undefine;
    /// <summary>
    /// -1 means no result is pending; 0 to 2 are the values the result display accepts.
    /// </summary>
    private int m_result = -1;

    private bool m_isCountdown = false;
    private bool m_isDuelCountdownTimeFinish = false;

    /// <summary>
    /// Millisecond timestamps from GameTime, compared against the current time on every tick.
    /// </summary>
    private double m_countdownTimeMark = 0;
    private int m_countDownNumShow = 0;//显示的数字
    private double m_showResultTimeMark = 0;

    #endregion
}
