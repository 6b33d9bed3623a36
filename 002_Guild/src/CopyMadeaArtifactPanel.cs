/*
 * Shows a countdown panel: Awake hides the mission panel and parts of the main panel and starts a
 * once-per-second countdown, updateTime sets the seconds left, and OnPreDestroy stops the
 * countdown and shows the hidden UI again.
 */
using UnityEngine;
using Picture;
using UIPlatform;
using Locale;

public class CopyMadeaArtifactPanel : UIScene
{
    private int m_curTime = 0;
    private UILabel m_timeLabel;

    /// <summary>
    /// If the panel already exists it is reactivated rather than loaded again, so there is only one
    /// instance.
    /// </summary>
    public static CopyMadeaArtifactPanel Open()
    {
        var temp = Common.UIManager.Instance.FindUISceneByType<CopyMadeaArtifactPanel>();
        if (temp == null)
        {
            temp = Common.UIManager.Instance.OpenScene<CopyMadeaArtifactPanel>("UI/Panel/Copy/CopyMadeaArtifactPanel", false, true, true);
        }
        else
        {
            temp.gameObject.SetActive(true);
        }
        return temp;
    }

    public static void Close()
    {
        var temp = Common.UIManager.Instance.FindUISceneByType<CopyMadeaArtifactPanel>();
        if (temp != null)
        {
            Common.UIManager.Instance.CloseScene(temp, true);
        }
    }

    private void Awake()
    {
        m_timeLabel = transform.Find("Anchor/Time").GetComponent<UILabel>();
        NewMission.MissionManager.Instance.MissUI.SetMissionPanelVisible(false);
        SetMainPanelShow(false); 
        // Ticks start right away, but the label changes only after updateTime has set a positive
        // value.
        InvokeRepeating("CountDown", 0f, 1f);
    }

    public void updateTime(int time)
    {
        m_curTime = time;
    }

    /// <summary>
    /// 设置主界面上与发明大赛相关的，以免影响玩家视线
    /// </summary>
    private void SetMainPanelShow(bool toShow)
    {
        MainPanel mpTemp = Common.UIManager.Instance.FindUISceneByType<MainPanel>();
        if (mpTemp != null)
        {
            mpTemp.transform.Find("TopRight/ActivityOffset/MenuTwo").gameObject.SetActive(toShow);
            mpTemp.transform.Find("Left").gameObject.SetActive(toShow);
        }
    }


    /// <summary>
    /// Does nothing once the count is 0, so the label keeps its last value of 00:00.
    /// </summary>
    void CountDown()
    {
        if (m_curTime > 0)
        {
            m_curTime--;
            if (m_curTime <= 0)
            {
                m_curTime = 0;
            }
            // Only minutes and seconds are shown, so whole hours are dropped from the display: 3725
            // seconds displays 02:05.
            int shownTime = m_curTime % 3600;
            m_timeLabel.text = string.Format("{0:D2}:{1:D2}", shownTime / 60, shownTime % 60);
        }
    }

    protected override void OnPreDestroy()
    {
        CancelInvoke("CountDown");
        NewMission.MissionManager.Instance.MissUI.SetMissionPanelVisible(true);
        SetMainPanelShow(true);
    }
}
