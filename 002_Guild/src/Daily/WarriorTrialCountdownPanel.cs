/*
 * Shows the warrior trial stage overlay, which runs two countdowns. The first is the stage time
 * from the mission info message: InvokeRepeating calls CountDown once a second, and CountDown
 * works out the seconds left against an end time on unscaled time. The second starts when
 * GS2U_WarriorTrialSuccess reports a win: Update steps it once per second of game time, and when
 * it runs out SendNextCopyMap asks for the next stage or, on the last stage, completes the trial.
 * Only the success message is bound in Awake; the mission-info handler is public. UpdatePosition
 * places the overlay relative to the main panel's leave-map button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Daily
{
    using PelnoTra;
    using Network;
    using Network.Messages;
    using Locale;
    using UniScene;

    public class WarriorTrialCountdownPanel : UIScene
    {
        UILabel m_time;
        UILabel m_timeLabel;

        NetMessageReg m_msgReg;
        UISlider m_slider;

        UILabel m_schedule;
        /// <summary>The stage label's text as the prefab has it, with the stage's {0}.</summary>
        string m_scheduleFormat;
        Transform m_sucessTips;

        /// <summary>
        /// Set by a winning result; while it is true, Update runs the wait countdown.
        /// </summary>
        bool m_result = false;
        /// <summary>
        /// Length of the wait after a win: 10 seconds before the next stage, 5 after the last one.
        /// </summary>
        private float m_waitTime = 10f;

        float m_initTime;
        float m_CountDown;

        int m_mapId;

        int m_curCount;
        int m_allCount;
        /// <summary>
        /// End of the stage in whole seconds of unscaled time. A win sets it to 0, which keeps
        /// CountDown from touching the labels.
        /// </summary>
        int m_endTime;

        int m_warrCount;

        int m_curPoint;


        public static WarriorTrialCountdownPanel Open()
        {
            WarriorTrialCountdownPanel scene = Common.UIManager.Instance.FindUISceneByType<WarriorTrialCountdownPanel>();
            if (scene == null)
            {
                scene = Common.UIManager.Instance.OpenScene<WarriorTrialCountdownPanel>("UI/Panel/BraveTrialsPanel/WarriorTrialCountdownPanel", false,true,true);
            }
            else
            {
                scene.gameObject.SetActive(true);
            }
            return scene;
        }

        void Awake()
        {
            m_result = false;
            m_timeLabel = transform.Find("Anchor/TimeLabel").GetComponent<UILabel>();
            m_time = transform.Find("Anchor/Time").GetComponent<UILabel>();
            m_slider = transform.Find("Anchor/Slider").GetComponent<UISlider>();
            m_schedule = transform.Find("Anchor/Schedule").GetComponent<UILabel>();
            m_scheduleFormat = m_schedule.text;

            m_sucessTips = transform.Find("Success");
 
            m_msgReg = new Network.NetMessageReg(new System.Collections.Generic.KeyValuePair<MessageType, NetMessageHandler>[]
            {
                NetMessageReg.Bind<GS2U_WarriorTrialSuccess>(OnNetMessage)
            });

            // Runs every second from now until OnPreDestroy cancels it.
            InvokeRepeating("CountDown", 0, 1);

            m_warrCount = Database.Warriortrial.GetKeys().Count;
        }



        void Start()
        {
            Common.Root.coro.StartCoroutine(UpdatePosition());
        }

        IEnumerator UpdatePosition()
        {
            var mp = Common.UIManager.Instance.FindUISceneByType<MainPanel>();
            // Polls every 0.1 s until the main panel exists.
            while (mp == null)
            {
                yield return new WaitForSeconds(0.1f);
                mp = Common.UIManager.Instance.FindUISceneByType<MainPanel>();
            }

            GameObject go = mp.activityPanel.buttonLeaveCopyMap;
            if (go != null)
            {
                // Offsets are in screen pixels scaled by the UI root's pixel adjustment: the
                // anchor goes 130 right of the leave button's screen point and 200 below it.
                float scale = UIRoot.GetPixelSizeAdjustment(gameObject);
                Vector3 pos = UICamera.currentCamera.WorldToScreenPoint(go.transform.position);
                pos.x -= -130f / scale;
                pos.y -= 200f / scale;
                transform.Find("Anchor").position = UICamera.currentCamera.ScreenToWorldPoint(pos);
            }
        }

        void Update()
        {
            // 挑战结果成功, 进入下一个战斗
            if (m_result && Time.time - m_initTime >= 1)
            {
                m_initTime = Time.time;
                m_CountDown += 1;

                m_time.text = (m_waitTime - m_CountDown) + "";
                m_slider.value = (float)(m_waitTime - m_CountDown) / m_waitTime;
                if (m_CountDown >= m_waitTime)
                {
                    SendNextCopyMap();

                    m_result = false;
                    m_CountDown = 0;
                }
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="msg"></param>
        public void OnNetMessage(GS2U_InitWarriorTrialMissionInfo msg)
        {
            // The panel is kept (hidden) between stages: each stage formats the prefab's text.
            m_schedule.text = string.Format(m_scheduleFormat, msg.m_missionID);
            // Compared against the table's stage count to detect the last stage.
            m_curPoint = msg.m_missionID;
            var point = Database.Warriortrial.Get((int)msg.m_missionID);
            if (point != null)
            {
                m_mapId = point.mapid;
            }

            m_curCount = msg.m_time;
            m_allCount = m_curCount;
            // A 60 second stage received at unscaled time 100.4 gets an end time of 160.
            m_endTime = (int)Time.unscaledTime + m_allCount;
            m_timeLabel.text = TextManager.GetText_S(TextDef.WarriorTrial_DelayTime) + ":";
        }

        /// <summary>
        /// 战斗结果回调
        /// </summary>
        /// <param name="msg"></param>
        void OnNetMessage(GS2U_WarriorTrialSuccess msg)
        {
            // Resets the wait countdown for either result. A loss leaves m_result false, so Update
            // stays idle and only the failure effect plays.
            m_CountDown = 0;
            m_initTime = Time.time;


            m_result = msg.m_result;
            if (m_result)
            {
                // Zeroing the stage timer hands the time label and slider over to Update's wait
                // countdown.
                m_endTime = 0;
                m_allCount = 0;
                m_curCount = 0;

                // At or past the last stage the wait is 5 seconds and then the trial completes;
                // otherwise the wait is 10 seconds before the next stage.
                if (m_curPoint >= m_warrCount)
                {
                    m_timeLabel.text = TextManager.GetText_S(TextDef.WarriorTrial_AutoExit);
                    m_waitTime = 5;

                }
                else
                {   
                    m_waitTime = 10;
                    m_timeLabel.text = TextManager.GetText_S(TextDef.WarriorTrial_ChallengeNext) + ":";
                }
                VFXManager.Instance.PlayAt("ui/g_15", new Vector3(0, 0, 0), LayerUtils.UITop);

            }
            else
            {
                VFXManager.Instance.PlayAt("ui/g_16", new Vector3(0, 0, 0), LayerUtils.UITop);
            }

        }

        void SendNextCopyMap()
        {
            //最后一关
            if (m_curPoint >= m_warrCount)
            {
                U2GS_CompleteWarriorTrail gsg = new U2GS_CompleteWarriorTrail();
                gsg.m_mapID = (ushort)m_mapId;
                Networker.Instance.SendMessage(gsg);

                return;
            }

            U2GS_GoonCopyMap msg = new U2GS_GoonCopyMap();
            msg.m_mapID = (ushort)m_mapId;
            Networker.Instance.SendMessage(msg);
        }

        void CountDown()
        {
            // End time 160 at unscaled time 130.9 gives 30 seconds left and a slider of 0.5 for a
            // 60 second stage. At zero or below, the labels are left as they are, which also
            // avoids dividing by a zero m_allCount after a win.
            m_curCount = m_endTime - (int)Time.unscaledTime;
            if (m_curCount <= 0)
            {
                m_curCount = 0;
                return;
            }
            m_time.text = m_curCount + "";
            m_slider.value = (float)m_curCount/ (float)m_allCount;
        }

        public static void Close()
        {
            WarriorTrialCountdownPanel Panel = Common.UIManager.Instance.FindUISceneByType<WarriorTrialCountdownPanel>();
            if (Panel != null)
            {
                Common.UIManager.Instance.CloseScene(Panel);
            }
        }
        protected override void OnPreDestroy()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
            // Stops the repeating CountDown started in Awake.
            CancelInvoke("CountDown");
        }
    }
}
