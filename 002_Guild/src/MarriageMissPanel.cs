/*
 * Drives the on-screen tracker for a timed wedding activity. Server sync messages fill in the
 * stage, a description and per-objective progress, and a one-second repeating CountDown ticks the
 * remaining time and an optional collect wait as minutes and seconds. Awake caches labels, hides
 * parts of MainPanel and starts the timer. OnPreDestroy cancels the timer and shows those
 * MainPanel parts again, so the two must stay paired. updateCollectWaitTime and MarriageResoult
 * start and stop the collect countdown, and a toggle button slides the mission text box in and
 * out.
 */
using System;
using System.Collections.Generic;
using Common;
using Database;
using Locale;
using Network;
using UniScene;
using UnityEngine;

public class MarriageMissPanel : UIScene
{
    public static int m_MarrageCollectNpcId = 465;

    public static int m_MarriageLuckNpcId = 466;

    private Network.Messages.GS2U_MarriageFastrackInfo_Sync m_marriageFastrackInfo;

    private Transform m_rankButton;

    private Transform m_rankBar;

    private UILabel m_curLevel;

    private UILabel m_curMissoncontent;

    private UILabel m_curProgress;

    private UILabel m_timeLabel;

    private UILabel m_collectTimeLabel;

    private int m_curTime;

    private int m_CollectTime;

    /// <summary>
    /// Starts expanded, so the first click on the rank button collapses the box.
    /// </summary>
    private bool m_isExpandRank = true;

    public static MarriageMissPanel Open()
    {
        MarriageMissPanel uiscene = Singleton<UIManager>.Instance.FindUISceneByType<MarriageMissPanel>();
        if (uiscene == null)
        {
            uiscene = Singleton<UIManager>.Instance.OpenScene<MarriageMissPanel>("UI/Panel/Marriage/MarriageMissPanel", false, true, true);
        }
        else
        {
            uiscene.gameObject.SetActive(true);
        }
        return uiscene;
    }

    public static void Close()
    {
        MarriageMissPanel uiscene = Singleton<UIManager>.Instance.FindUISceneByType<MarriageMissPanel>();
        if (uiscene != null)
        {
            Singleton<UIManager>.Instance.CloseScene(uiscene, true);
        }
    }

    private void Awake()
    {
        this.m_rankButton = base.transform.Find("Anchor/missTextInfo/Offset/Button");
        UIEventListener.Get(this.m_rankButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnButtonExpandRank);
        this.m_curLevel = base.transform.Find("Anchor/BattleInfo/Offset/List/0/Name").GetComponent<UILabel>();
        this.m_curProgress = base.transform.Find("Anchor/BattleInfo/Offset/List/1/Name").GetComponent<UILabel>();
        this.m_curMissoncontent = base.transform.Find("Anchor/missTextInfo/Offset/1/Name").GetComponent<UILabel>();
        this.m_timeLabel = base.transform.Find("Anchor/Time").GetComponent<UILabel>();
        this.m_collectTimeLabel = base.transform.Find("Anchor/BattleInfo/Time_0").GetComponent<UILabel>();
        this.m_collectTimeLabel.gameObject.SetActive(false);
        // Assigns rather than adds, which replaces any earlier click handler on that button.
        UIEventListener.Get(base.transform.Find("Anchor/BattleInfo/Offset/btnOut").gameObject).onClick = new UIEventListener.VoidDelegate(this.btnOutHandler);
        base.transform.Find("Anchor/missTextInfo").GetComponent<UIAnchor>().uiCamera = Singleton<UIManager>.Instance.camera;
        base.transform.Find("Anchor/BattleInfo").GetComponent<UIAnchor>().uiCamera = Singleton<UIManager>.Instance.camera;
        this.m_rankBar = base.transform.Find("Anchor/missTextInfo/Offset");
        Singleton<UIManager>.Instance.ShowAllExclude(new string[]
        {
            typeof(NewMission.TraceMissionPanel).Name,
            typeof(NewMission.CycleTracePanel).Name,
            typeof(NewMission.EpicTracePanel).Name
        });
        // Hides MainPanel's menu, left and top groups while this panel is alive; OnPreDestroy
        // restores them.
        this.SetMainPanelShow(false);
        // Ticks immediately, then every second, until OnPreDestroy cancels it.
        base.InvokeRepeating("CountDown", 0f, 1f);
    }

    public void updateMarriageMissPanel(Network.Messages.GS2U_MarriageFastrackInfo_Sync msg)
    {
        if (msg == null)
        {
            return;
        }
        // Cleared up front so that an update without extended progress leaves the list empty
        // rather than stale.
        this.m_curProgress.text = string.Empty;
        this.m_marriageFastrackInfo = msg;
        // Resets the countdown from the server's remaining seconds; CountDown decrements it
        // locally between syncs.
        this.m_curTime = (int)msg.m_timeRemaining;
        // The description key is the prefix plus the activity type number. An unknown key leaves
        // the previous description in place.
        ServerStrings serverStrings = Database.ServerStrings.Get("wedding_desc" + msg.m_modType);
        if (serverStrings != null)
        {
            this.m_curMissoncontent.text = serverStrings.chs;
        }
        // Type 5 shows the collect timer only while a wait is running. With no wait, the label
        // keeps whatever visibility it had, and any other type hides it.
        if ((int)msg.m_modType == 5 && this.m_CollectTime > 0)
        {
            this.m_collectTimeLabel.gameObject.SetActive(true);
        }
        else if ((int)msg.m_modType != 5)
        {
            this.m_collectTimeLabel.gameObject.SetActive(false);
        }
        this.m_curLevel.text = string.Format(TextManager.GetText_S(TextDef.MissionTrace_7), msg.m_curProgress);
        if (msg.m_curProgressEx == null)
        {
            return;
        }
        string text = string.Empty;
        // Builds one line per objective: type 1 names a monster, type 2 names an object, and
        // anything else shows counts only. An entry is skipped when its format string or
        // referenced record is missing, and every line ends with a newline.
        for (int i = 0; i < msg.m_curProgressEx.Count; i++)
        {
            if (msg.m_curProgressEx[i].m_objType == 1)
            {
                serverStrings = Database.ServerStrings.Get("wedding_activity_1");
                if (serverStrings != null)
                {
                    Monster monster = Monster.Get((int)msg.m_curProgressEx[i].m_objID);
                    if (monster != null)
                    {
                        text = text + string.Format(serverStrings.chs, monster.Name, msg.m_curProgressEx[i].m_curCount, msg.m_curProgressEx[i].m_aimCount) + "\n";
                    }
                }
            }
            else if (msg.m_curProgressEx[i].m_objType == 2)
            {
                serverStrings = Database.ServerStrings.Get("wedding_activity_5");
                if (serverStrings != null)
                {
                    Database.Object @object = Database.Object.Get((int)msg.m_curProgressEx[i].m_objID);
                    if (@object != null)
                    {
                        text = text + string.Format(serverStrings.chs, @object.name, msg.m_curProgressEx[i].m_curCount, msg.m_curProgressEx[i].m_aimCount) + "\n";
                    }
                }
            }
            else
            {
                serverStrings = Database.ServerStrings.Get("wedding_activity_4");
                if (serverStrings != null)
                {
                    text = text + string.Format(serverStrings.chs, msg.m_curProgressEx[i].m_curCount, msg.m_curProgressEx[i].m_aimCount) + "\n";
                }
            }
        }
        this.m_curProgress.text = text;
    }

    public void updateCollectWaitTime(byte waitTime)
    {
        // A byte caps the wait at 255 seconds, which CountDown shows as 04:15 at most.
        this.m_CollectTime = (int)waitTime;
        this.m_collectTimeLabel.gameObject.SetActive(true);
        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.MarriageMissPanel_290), null, null, 0, MsgPriority.Low, true);
    }

    /// <summary>
    /// Result code 1 plays one effect and any other code plays the other, both at the UI origin on
    /// the top layer. Either way, the collect timer is stopped and its label hidden.
    /// </summary>
    public void MarriageResoult(Network.Messages.GS2U_MarriageFastrackPEnd_Sync msg)
    {
        if ((int)msg.m_codeResult == 1)
        {
            Singleton<VFXManager>.Instance.PlayAt("ui/g_16", new Vector3(0f, 0f, 0f), UniScene.LayerUtils.UITop, null, 1f, true, true);
        }
        else
        {
            Singleton<VFXManager>.Instance.PlayAt("ui/g_15", new Vector3(0f, 0f, 0f), UniScene.LayerUtils.UITop, null, 1f, true, true);
        }
        this.m_CollectTime = 0;
        this.m_collectTimeLabel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each tick lowers both timers by one second while they are positive and rewrites their
    /// labels. A timer at zero is left alone, so its label keeps its last text.
    /// </summary>
    private void CountDown()
    {
        if (this.m_curTime > 0)
        {
            this.m_curTime--;
            if (this.m_curTime <= 0)
            {
                this.m_curTime = 0;
            }
            // The value is reduced modulo 3600 before formatting as mm:ss, so hours are dropped
            // from the stored time: 3725 ticks to 3724, becomes 124 and shows 02:04.
            this.m_curTime %= 3600;
            this.m_timeLabel.text = string.Format("{0:D2}:{1:D2}", this.m_curTime / 60, this.m_curTime % 60);
        }
        if (this.m_CollectTime > 0)
        {
            this.m_CollectTime--;
            if (this.m_CollectTime <= 0)
            {
                this.m_CollectTime = 0;
                // Reaching zero hides the label before the text update below writes 00:00 into it.
                this.m_collectTimeLabel.gameObject.SetActive(false);
            }
            this.m_CollectTime %= 3600;
            this.m_collectTimeLabel.text = string.Format(TextManager.GetText_S(TextDef.MissionController_3), this.m_CollectTime / 60, this.m_CollectTime % 60);
        }
    }

    private void btnOutHandler(GameObject go)
    {
    }

    /// <summary>
    /// Toggles the flag, then tweens the offset over 0.8 seconds to x = 0 when expanded, or to
    /// minus the Back sprite's width when collapsed; for example, a 300-wide sprite slides to -300.
    /// The button gets opposite z rotations for the two states.
    /// </summary>
    private void OnButtonExpandRank(GameObject go)
    {
        this.m_isExpandRank = !this.m_isExpandRank;
        Vector3 localPosition = this.m_rankBar.transform.localPosition;
        float width = this.m_rankBar.Find("Back").GetComponent<UISprite>().width;
        localPosition.x = ((!this.m_isExpandRank) ? (-width) : 0f);
        TweenPosition.Begin(this.m_rankBar.gameObject, 0.8f, localPosition);
        this.m_rankButton.localRotation = new Quaternion(0f, 0f, (float)((!this.m_isExpandRank) ? 1 : -1), 1f);
    }

    private void SetMainPanelShow(bool toShow)
    {
        MainPanel uiscene = Singleton<UIManager>.Instance.FindUISceneByType<MainPanel>();
        if (uiscene != null)
        {
            uiscene.transform.Find("TopRight/ActivityOffset/MenuTwo").gameObject.SetActive(toShow);
            uiscene.transform.Find("Left").gameObject.SetActive(toShow);
            uiscene.transform.Find("Top").gameObject.SetActive(toShow);
        }
    }

    protected override void OnPreDestroy()
    {
        base.CancelInvoke("CountDown");
        this.SetMainPanelShow(true);
    }
}
