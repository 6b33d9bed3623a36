/*
 * Shows the team waiting panel in one of two states. In PrepareTeam it shows a "waiting for
 * member" text with cycling dots and a leave button. In EnterCopy it counts down seconds and
 * closes at zero. Open finds or creates the scene and sets the state. Update calls UpdateProcess
 * about once a second. Awake subscribes to the team-member-changed event and the
 * prepare-enter-copy signal, and OnPreDestroy unsubscribes them. The signal switches to EnterCopy
 * with the given seconds, and null team data closes the panel.
 */
using UnityEngine;
using Effect;
using Locale;
using Common;

public class SampleTeamPanel : UIScene 
{
    public enum TState
    {
        None,
        PrepareTeam,
        EnterCopy
    }

    private TState m_state = TState.None;
    private UILabel m_timeInfo;
    private int m_time;
    private int m_flagCount;
    private float m_timer;
    private UnityEngine.Transform m_btn;
    /// <summary>
    /// Replaced in Awake by the first parameter of the "countdown" global setup when that entry
    /// exists.
    /// </summary>
    private int m_prepareTeamCounter = 60;
    /// <summary>
    /// Replaced by the seconds each prepare-enter-copy signal carries.
    /// </summary>
    private int m_prepareEnterCopyCounter = 5;

    public static SampleTeamPanel Open(TState state = TState.PrepareTeam)
    {
        SampleTeamPanel teamSampleUI = Singleton<UIManager>.Instance.FindUISceneByType<SampleTeamPanel>();
        if (teamSampleUI == null)
        {
            teamSampleUI = Singleton<UIManager>.Instance.OpenScene<SampleTeamPanel>("UI/Panel/Copy/SampleTeamPanel", false, true, true);
        }
        else
        {
            teamSampleUI.gameObject.SetActive(true);
        }

        teamSampleUI.SetState(state);

        return teamSampleUI;
    }

    public static void Close()
    {
        SampleTeamPanel sampleTeamPanel = Singleton<UIManager>.Instance.FindUISceneByType<SampleTeamPanel>();
        if (sampleTeamPanel != null)
        {
            Singleton<UIManager>.Instance.CloseScene(sampleTeamPanel, true);
        }
    }

    // Use this for initialization
    void Awake()
    {
        // Both subscriptions must be removed in OnPreDestroy, otherwise the events keep calling
        // into a destroyed panel.
        Singleton<TeamManager>.Instance.m_onTeamMemberChanged += this.OnTeamMemberChanged;
        Game.Sig.Team.slot_PrepareEnterCopy += this.OnPrepareToEnterCopy;

        Transform state = transform.FindChild("SAnchor/State");
        UIEventListener listener = UIEventListener.Get(state.gameObject);
        listener.onClick = this.OnClickState;
        m_btn = state;
        // The leave button starts hidden here. SetState shows it in PrepareTeam. Start only
        // positions it.
        m_btn.gameObject.SetActive(false);

        state = transform.FindChild("TAnchor/Timer/Text");
        m_timeInfo = state.GetComponent<UILabel>();

        Database.GlobalSetup sampleTime = Database.GlobalSetup.Get("countdown");
        if (sampleTime != null)
        {
            m_prepareTeamCounter = sampleTime.setpara.Get<int>(0);
        }
        else
        {
            m_prepareTeamCounter = 60;
        }
    }

    /// <summary>
    /// Places the leave button beside the main panel's team button. If the team button has no
    /// collider, the offset is 80 world units. Otherwise it is a local offset: with a collider 100
    /// wide, 120 when the settings button is absent or hidden and 240 when it is shown.
    /// </summary>
    public void Start()
    {
        base.Start();

        MainPanel mainPanel = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
        MainLeft mainLeftScene = (null != mainPanel) ? mainPanel.m_mainLeft : null;
        GameObject teamBtn = (null != mainLeftScene) ? mainLeftScene.teamBtn : null;
        if (teamBtn != null)
        {
            GameObject setBtn = (null != mainLeftScene) ? mainLeftScene.systemSet : null;

            m_btn.position = teamBtn.transform.position;
            BoxCollider bc = teamBtn.GetComponentInChildren<BoxCollider>();
            if (bc == null)
                m_btn.position = m_btn.position + new Vector3(80, 0, 0);
            else if (setBtn == null || !setBtn.activeSelf)
                m_btn.localPosition = m_btn.localPosition + new Vector3(bc.size.x + 20, 0, 0);
            else
                m_btn.localPosition = m_btn.localPosition + new Vector3(bc.size.x * 2 + 40, 0, 0);
        }
    }

    public void OnPreDestroy()
    {
        Game.Sig.Team.slot_PrepareEnterCopy -= this.OnPrepareToEnterCopy;
        Singleton<TeamManager>.Instance.m_onTeamMemberChanged -= this.OnTeamMemberChanged;
    }

    /// <summary>
    /// UpdateProcess runs at once, which decrements the time. Entering EnterCopy with 5 therefore
    /// shows 4 first, then 3, 2, 1 and 0 on later ticks, closing at 0.
    /// </summary>
    void SetState(TState state)
    {
        m_state = state;
        if (m_state == TState.PrepareTeam)
        {
            m_timer = 0.0f;
            m_time = m_prepareTeamCounter;
            UpdateProcess();
        }
        else
        {
            m_timer = 0.0f;
            m_time = m_prepareEnterCopyCounter;
            UpdateProcess();
        }

        if (m_btn)
        {
            m_btn.gameObject.SetActive(m_state == TState.PrepareTeam);
        }
    }

    void UpdateProcess()
    {
        // In PrepareTeam the time wraps back to the full counter at zero, so that state never ends
        // on its own. Its text does not show the time.
        if (m_time > 0)
        {
            --m_time;
        }
        else
        {
            if (m_state == TState.PrepareTeam)
            {
                m_time = m_prepareTeamCounter;
            }
        }

        if (m_timeInfo != null)
        {
            if (m_state == TState.PrepareTeam)
            {
                string flag = string.Empty;

                // The dots cycle through "", ".", "..", "..." and then start again.
                for (int i = 0; i < m_flagCount; ++i)
                {
                    flag += ".";
                }
                m_timeInfo.text = string.Format("{0}{1}", TextManager.GetText_S(TextDef.WAITING_FOR_MEMBER), flag);

                m_flagCount++;
                if (m_flagCount > 3)
                {
                    m_flagCount = 0;
                }
            }
            else
            {
                // m_time is passed as the format argument of the localised text.
                m_timeInfo.text = string.Format(TextManager.GetText_S(TextDef.ENTERING_COPY), m_time);
            }
            
        }

        if (m_state == TState.EnterCopy && m_time == 0)
        {
            Close();
        }
    }

    void Update()
    {
        m_timer += Time.deltaTime;
        // The timer resets to zero instead of subtracting 1, so the leftover fraction is dropped
        // and each tick takes slightly over a second.
        if (m_timer > 1.0f)
        {
            m_timer = 0.0f;
            UpdateProcess();
        }
    }

    void OnPrepareToEnterCopy(int time)
    {
        m_prepareEnterCopyCounter = time;
        SetState(TState.EnterCopy);
    }

    void OnClickState(GameObject sender)
    {
        ButtonInformation cancel = new ButtonInformation();
        ButtonInformation confirm = new ButtonInformation();
        cancel.buttonName = Singleton<TextManager>.Instance.GetTextCancel();
        confirm.buttonName = Singleton<TextManager>.Instance.GetTextConfirm();
        // Leaving is sent only on confirm; cancel just closes the message.
        confirm.buttonDelegate = delegate(UnityEngine.GameObject go){
            Singleton<TeamManager>.Instance.Send_LeaveAwayTeam();
        };
        string sureCancelTroop = Singleton<TextManager>.Instance.GetText(TextDef.SureCancelTroop);
        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, sureCancelTroop, confirm, cancel, 0, MsgPriority.Low, true);
    }

    void OnTeamMemberChanged(TeamManager.TeamInfo data, ulong whoChanged)
    {
        // Null team data closes the panel; other member changes are ignored.
        if (data == null)
        {
            Close();
        }
    }
}
