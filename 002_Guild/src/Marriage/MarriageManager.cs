/*
 * Holds the client's marriage state and turns server marriage messages into cached data, dialogs,
 * effects and panel refreshes. Initialize binds each server message type to the OnNetMessage
 * overload with the matching parameter type, and Uninitialize releases that binding. Handlers
 * store ring and partner info, the engagement list and gift counts, then refresh whichever related
 * panels are open. Handlers for request messages show a timed confirm dialog whose callback sends
 * a reply with operation code 0 to accept or 1 to refuse. Lookups over the engagement list use the
 * last two digits of m_weddingID as the WeddingTime row and measure that row's times from the
 * start of the current 86400-second day.
 */
using Common;
using Locale;
using Network;
using Network.Messages;
using System;
using System.Collections.Generic;
using UniScene;
using UnityEngine;

namespace Marriage
{
    /// <summary>
    /// Kept as a singleton, so every handler and lookup shares the same fields below.
    /// </summary>
    public class MarriageManager : Singleton<MarriageManager>
    {
        public ulong weddingDay;//结婚日期
        public UInt32 weddingRingExp;//婚戒経験
        /// <summary>
        /// The base-info handler raises a received level of 0 to 1, so after that message this is
        /// at least 1.
        /// </summary>
        public UInt32 weddingRingLv;//婚戒レヘル
        public UInt32 teleportationCD;//伝送CD
        public ulong partnerRoleID;//パートナーロールID
        public string partnerRoleName;//パートナーロール名前
        /// <summary>
        /// Both gift counts change only when a gift-count reply arrives; that handler also logs
        /// them.
        /// </summary>
        public UInt32 countFlowers;//残り贈り物·お花
        public UInt32 countCandies;//残り贈り物·お菓子

        /// <summary>
        /// Stays null until an engagement list reply or a wedding-begin sync arrives, and every
        /// lookup returns null while it is null. A list reply replaces the whole list with the
        /// message's list.
        /// </summary>
        public List<EngagementCell> listEngagementCell;//婚約一覧

        /// <summary>
        /// Non-null only between Initialize and Uninitialize; disposing it ends the handler
        /// bindings.
        /// </summary>
        NetMessageReg m_msgReg = null;
        public override void Initialize()
        {
            // Every Bind call names the same method group, and the type argument picks the
            // overload whose parameter is that message type.
            m_msgReg = new NetMessageReg(new KeyValuePair<MessageType, NetMessageHandler>[]
            {
                NetMessageReg.Bind<GS2U_MarriageBaseInfo_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageBuild_AskAnother>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageBuild_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageCancel_AskAnother>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageCancel_AskForPay>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageCancel_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageEngagementList_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageEngagementBuild_AskAnother>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageEngagementBuild_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageEngagementCancel_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageWeddingFlower_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageWeddingBelessing_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageWeddingGiftCount_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageWeddingBegin_Sync>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageFastrackInfo_Sync>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageFastrack_Collect_1_Begin_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageFastrackPEnd_Sync>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageFastrackPBegin_Sync>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageFastrackCreate_AskAnother>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageFastrackCreate_Ack>(OnNetMessage),
                NetMessageReg.Bind<GS2U_MarriageFastrackAllEnd_Sync>(OnNetMessage),
            });
        }

        public override void Uninitialize()
        {
            // The null check and the reset below let Uninitialize run more than once without
            // disposing twice.
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
        }

        /// <summary>
        /// Matches on m_weddingID % 100 and returns the first entry in list order. For example, an
        /// m_weddingID ending in 03 matches id 3.
        /// </summary>
        public EngagementCell GetEngagementCellByWeddingTimeId(int id)
        {
            if (listEngagementCell == null)
                return null;
            for (int i = 0; i < listEngagementCell.Count; i++)
            {
                if (listEngagementCell[i].m_weddingID % 100 == id)
                    return listEngagementCell[i];
            }
            return null;
        }
        /// <summary>
        /// Exact m_weddingID match; returns the first hit or null.
        /// </summary>
        public EngagementCell GetEngagementCell(uint weddingID)
        {
            if (listEngagementCell == null)
                return null;
            for (int i = 0; i < listEngagementCell.Count; i++)
            {
                if (listEngagementCell[i].m_weddingID == weddingID)
                    return listEngagementCell[i];
            }
            return null;
        }

        /// <summary>
        /// Finds the first entry where the current role is the invitee or the suitor and that row's
        /// end time has not yet passed today. Returns null if the list or the persistent role props
        /// are missing.
        /// </summary>
        public EngagementCell GetMyEngagementCell()
        {
            if (listEngagementCell == null || PelnoTra.LPersistentData.props == null)
                return null;

            ulong curID = PelnoTra.LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.RoleID);
            for (int i = 0; i < listEngagementCell.Count; i++)
            {
                if (listEngagementCell[i].m_inviteeRoleID == curID || listEngagementCell[i].m_suitorRoleID == curID)
                {
                    // The WeddingTime row is chosen by the last two digits of m_weddingID, as in
                    // the other lookups.
                    Database.WeddingTime timeData = Database.WeddingTime.Get((int)listEngagementCell[i].m_weddingID % 100);
                    // End time counts from the start of the current day, not from the wedding's
                    // own date. With day start 172800 and end_time 72000 seconds, the entry is
                    // returned while the current time is 244800 or less.
                    if ((ulong)((long)MarriageManager.GetTodayStartSecond + timeData.end_time.totalSecond) >= GameTime.GetCurTime)
                        return listEngagementCell[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry whose window holds the current time, whatever the current role.
        /// The start is inclusive and the end exclusive, so at exactly the end second no entry
        /// matches.
        /// </summary>
        public EngagementCell GetNowEngagementCell()
        {
            if (listEngagementCell == null)
                return null;

            ulong nowTime = GameTime.GetCurTime;
            ulong dayStartTime = MarriageManager.GetTodayStartSecond;
            for (int i = 0; i < listEngagementCell.Count; i++)
            {
                // Each entry reads its WeddingTime row by m_weddingID % 100 and measures both
                // bounds from today's day start.
                Database.WeddingTime timeData = Database.WeddingTime.Get((int)listEngagementCell[i].m_weddingID % 100);
                if (nowTime >= (ulong)((long)dayStartTime + timeData.start_time.totalSecond) && nowTime < (ulong)((long)dayStartTime + timeData.end_time.totalSecond))
                {
                    return listEngagementCell[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Drops the remainder of the current time modulo 86400. For example, now = 200000 gives
        /// 200000 - 27200 = 172800.
        /// </summary>
        public static ulong GetTodayStartSecond
        {
            get
            {
                ulong now = GameTime.GetCurTime;
                return now - now % 86400;
            }
        }

        /// <summary>
        /// 是不是婚宴时段
        /// </summary>
        public bool IsMyWeddingTime
        {
            // Starts from GetMyEngagementCell, which already excludes entries whose end has
            // passed, then checks the start bound too. Both ends are inclusive here, while
            // GetNowEngagementCell excludes the end second.
            get
            {
                EngagementCell engagementCell = this.GetMyEngagementCell();
                if (engagementCell == null)
                    return false;

                Database.WeddingTime timeData = Database.WeddingTime.Get((int)engagementCell.m_weddingID % 100);
                ulong startTime = MarriageManager.GetTodayStartSecond;
                ulong now = GameTime.GetCurTime;
                if ((ulong)((long)startTime + timeData.start_time.totalSecond) > now || (ulong)((long)startTime + timeData.end_time.totalSecond) < now)
                    return false;

                return true;
            }
        }

        #region NetMessage
        /// <summary>
        /// Copies the ring and partner fields from the reply, then refreshes the ring panel and
        /// wedding panel if they are open.
        /// </summary>
        private void OnNetMessage(GS2U_MarriageBaseInfo_Ack msg)//[Notice] 婚戒信息回复
        {
            weddingDay = msg.m_weddingDay;
            weddingRingExp = msg.m_weddingRingExp;
            weddingRingLv = msg.m_weddingRingLv;
            if (weddingRingLv < 1)
                weddingRingLv = 1;
            teleportationCD = msg.m_teleportationCD;
            partnerRoleID = msg.m_partnerRoleID;
            partnerRoleName = msg.m_partnerRoleName;

            // A lookup returns a falsy panel when that panel is not open, so only open panels get
            // UpdateUI.
            WeddingRingPanel ringPanel = UIManager.Instance.FindUISceneByType<WeddingRingPanel>();
            if (ringPanel)
                ringPanel.UpdateUI();
            WeddingPanel weddingPanel = UIManager.Instance.FindUISceneByType<WeddingPanel>();
            if (weddingPanel)
                weddingPanel.UpdateUI();
        }
        private void OnNetMessage(GS2U_MarriageBuild_AskAnother msg)//[Notice] 求婚询问·需要对方回复
        {
            // Puts the suitor's name into the localized proposal text. The dialog's timeout comes
            // from m_timeWait.
            string content = string.Format(TextManager.GetText_S(TextDef.MarriagePropose), msg.m_suitorRoleName);
            ConfirmPanel.OpenWith(content, TextManager.GetText_S(TextDef.Confirm), TextManager.GetText_S(TextDef.Cancel),
             delegate(bool isOk)
             {
                 U2GS_MarriageBuild_AnotherReply setMsg = new U2GS_MarriageBuild_AnotherReply();
                 // Operation code 0 means accept and 1 means refuse. The same mapping is used by
                 // every reply in this class.
                 setMsg.m_operationCode = (byte)(isOk ? 0 : 1);
                 Networker.Instance.SendMessage(setMsg);
             }, (int)msg.m_timeWait);
        }
        /// <summary>
        /// Shows the result text, plays the wedding effect on the top UI layer, opens the ring
        /// panel and closes the booking panel if it is open.
        /// </summary>
        private void OnNetMessage(GS2U_MarriageBuild_Ack msg)//[Notice] 求婚詢問對方後回應·得知對方的回應·時間到沒回應者也會得到回應
        {
            ConfirmPanel.OpenWith(TextManager.GetText_S(TextDef.MarriagePropose1), null);
            Singleton<VFXManager>.Instance.PlayAt("wedding/ef_marry09", Vector3.up, LayerUtils.UITop, null);
            WeddingRingPanel.Open();
            WeddingBookingPanel bookingPanel = UIManager.Instance.FindUISceneByType<WeddingBookingPanel>();
            if (bookingPanel)
            {
                UIManager.Instance.CloseScene(bookingPanel, true);
            }
        }
        private void OnNetMessage(GS2U_MarriageCancel_AskAnother msg)//[Notice] 离婚询问·需要对方回复
        {
            string content = string.Format(TextManager.GetText_S(TextDef.MarriageCancelApply), msg.m_proposerRoleName);
            ConfirmPanel.OpenWith(content, TextManager.GetText_S(TextDef.Confirm), TextManager.GetText_S(TextDef.Cancel),
             delegate(bool isOk)
             {
                 U2GS_MarriageCancel_AnotherReply setMsg = new U2GS_MarriageCancel_AnotherReply();
                 setMsg.m_operationCode = (byte)(isOk ? 0 : 1);
                 Networker.Instance.SendMessage(setMsg);
             }, (int)msg.m_timeWait);
        }
        /// <summary>
        /// The callback returns early on cancel, so a reply is sent only on confirm and its
        /// operation code is then always 0.
        /// </summary>
        private void OnNetMessage(GS2U_MarriageCancel_AskForPay msg)//[Notice] 离婚需要付费确认
        {
            ConfirmPanel.CallbackDelegate call = delegate(bool isOk)
            {
                if (isOk == false)
                    return;
                U2GS_MarriageCancel_ReplyToPay setMsg = new U2GS_MarriageCancel_ReplyToPay();
                setMsg.m_operationCode = (byte)(isOk ? 0 : 1);
                Networker.Instance.SendMessage(setMsg);
            };
            // The cost from the message is put into the localized confirmation text.
            string content = string.Format(TextManager.GetText_S(TextDef.MarriageCancelConfirmComsumCash), msg.m_costCoinNumber);
            ConfirmPanel.OpenWith(content, TextManager.GetText_S(TextDef.Confirm), TextManager.GetText_S(TextDef.Cancel), call, (int)msg.m_timeWait);
        }
        private void OnNetMessage(GS2U_MarriageCancel_Ack msg)//[Notice] 离婚询问后回应·
        {
            ConfirmPanel.OpenWith(TextManager.GetText_S(TextDef.MarriageCancel), null);
        }
        /// <summary>
        /// After storing the new list and refreshing the open booking and wedding panels, the main
        /// panel's invitation button is shown only if GetMyEngagementCell finds an entry for the
        /// current role.
        /// </summary>
        private void OnNetMessage(GS2U_MarriageEngagementList_Ack msg)//[Notice] 婚宴列表回复·
        {
            listEngagementCell = msg.m_engagementList;
            WeddingBookingPanel bookingPanel = UIManager.Instance.FindUISceneByType<WeddingBookingPanel>();
            if (bookingPanel)
                bookingPanel.UpdateUI();
            WeddingPanel weddingPanel = UIManager.Instance.FindUISceneByType<WeddingPanel>();
            if (weddingPanel)
                weddingPanel.UpdateUI();

            MainPanel mainpanel = UIManager.Instance.FindUISceneByType<MainPanel>();
            if (mainpanel != null && mainpanel.m_mainLeft != null)
            {
                mainpanel.m_mainLeft.SetBtnInvitation(this.GetMyEngagementCell() == null ? false : true);
            }
        }
        private void OnNetMessage(GS2U_MarriageEngagementBuild_AskAnother msg)//[Notice] 预约婚宴·需要对方确认
        {
            // m_weddingID is used two ways here: as seconds added to 1970-01-01 to get the month
            // and day shown, and by its last two digits as the WeddingTime row that gives the hour
            // and minute.
            System.DateTime d = DateTime.Parse("01/01/1970");
            // Same row selection as the lookups above.
            uint timeIndex = msg.m_weddingID % 100;
            Database.WeddingTime timeTD = Database.WeddingTime.Get((int)timeIndex);
            d = d.AddSeconds((double)msg.m_weddingID);
            string content = string.Format(TextManager.GetText_S(TextDef.MarriageReservationApply), msg.m_suitorRoleName
                , d.ToString("MM"), d.ToString("dd"), timeTD.start_time.hour, timeTD.start_time.minute);
            ConfirmPanel.OpenWith(content, TextManager.GetText_S(TextDef.Confirm), TextManager.GetText_S(TextDef.Cancel),
             delegate(bool isOk)
             {
                 U2GS_MarriageEngagementBuild_AnotherReply setMsg = new U2GS_MarriageEngagementBuild_AnotherReply();
                 setMsg.m_operationCode = (byte)(isOk ? 0 : 1);
                 Networker.Instance.SendMessage(setMsg);
             }, (int)msg.m_timeWait);
        }
        private void OnNetMessage(GS2U_MarriageEngagementBuild_Ack msg)//[Notice] 预约婚宴申请回复·成功或拒绝 
        {
            ConfirmPanel.OpenWith(TextManager.GetText_S(TextDef.MarriageReservationApplyResult), null);
        }
        private void OnNetMessage(GS2U_MarriageEngagementCancel_Ack msg)//[Notice] 取消预约婚宴回复·
        {
            ConfirmPanel.OpenWith(TextManager.GetText_S(TextDef.MarriageCancelReservation), null);
        }
        /// <summary>
        /// The effect name comes from the wedding type row of the wedding in progress.
        /// </summary>
        private void OnNetMessage(GS2U_MarriageWeddingFlower_Ack msg)//[Notice] 洒花回复
        {
            // Plays only while a wedding is running: when GetNowEngagementCell returns null, nothing
            // is played.
            EngagementCell nowCell = Singleton<MarriageManager>.Instance.GetNowEngagementCell();
            // When GetNowEngagementCell returns null, no wedding is in progress and nothing is
            // played.
            if (nowCell == null)
                return;
            Database.WeddingType wedding = Database.WeddingType.Get((int)nowCell.m_weddingType);
            Singleton<VFXManager>.Instance.PlayAt("wedding/" + wedding.sys_flower_type, Vector3.up, LayerUtils.UITop, null);

        }
        private void OnNetMessage(GS2U_MarriageWeddingBelessing_Ack msg)//[Notice] 祝福内容回复
        {
            WeddingPanel weddingPanel = UIManager.Instance.FindUISceneByType<WeddingPanel>();
            if (weddingPanel)
                weddingPanel.ShowBarrage(msg.m_belessing);
        }
        /// <summary>
        /// The reply carries the remaining flower and candy counts, which overwrite the stored
        /// ones.
        /// </summary>
        private void OnNetMessage(GS2U_MarriageWeddingGiftCount_Ack msg)//[Notice] 婚宴互动次数回复
        {
            countFlowers = msg.m_countFlowers;
            countCandies = msg.m_countCandies;
            ScreenLog.Log("countFlowers=" + countFlowers + ",countCandies=" + countCandies);
        }
        /// <summary>
        /// Adds the synced engagement unless an entry with the same m_weddingID is already in the
        /// list, so repeated syncs do not create duplicates.
        /// </summary>
        private void OnNetMessage(GS2U_MarriageWeddingBegin_Sync msg)//[Notice] 新人进入婚宴前·聊天框上方红色文字提示:XX小时后是他们的结婚典礼。
        {
            if (listEngagementCell == null)
                listEngagementCell = new List<EngagementCell>();
            if (this.GetEngagementCell(msg.m_engagement.m_weddingID) == null)
                listEngagementCell.Add(msg.m_engagement);


            WeddingBookingPanel bookingPanel = UIManager.Instance.FindUISceneByType<WeddingBookingPanel>();
            // Only when the booking panel is not open does this close every scene except the main
            // panel and the four tracking panels named below, then open the booking panel. The
            // reminder dialog after this block is shown in both cases.
            if (!bookingPanel)
            {
                List<string> listKeepPanels = new List<string>();
                listKeepPanels.Add("MainPanel");
                listKeepPanels.Add(typeof(HUD.TextFollowPanel).Name);
                listKeepPanels.Add(typeof(NewMission.TraceMissionPanel).Name);
                listKeepPanels.Add(typeof(NewMission.CycleTracePanel).Name);
                listKeepPanels.Add(typeof(NewMission.EpicTracePanel).Name);
                UIManager.Instance.CloseAllSceneButTypeOf(listKeepPanels);

                WeddingBookingPanel.Open();
            }

            ConfirmPanel.OpenWith(TextManager.GetText_S(TextDef.MarriageComeOn), null);
        }
        /// <summary>
        /// Opens the task panel and passes it the whole sync message.
        /// </summary>
        void OnNetMessage(GS2U_MarriageFastrackInfo_Sync msg)//[提示] 結婚任務資訊(立即开启婚礼任务) 
        {
            MarriageMissPanel marriagePanel = MarriageMissPanel.Open();
            if (marriagePanel != null)
            {
                marriagePanel.updateMarriageMissPanel(msg);
            }
        }
        /// <summary>
        /// Only updates the wait time if the task panel is already open; the message is dropped
        /// otherwise.
        /// </summary>
        void OnNetMessage(GS2U_MarriageFastrack_Collect_1_Begin_Ack msg)//[提示] 采摘任务开始
        {
            MarriageMissPanel marriagePanel = UIManager.Instance.FindUISceneByType<MarriageMissPanel>();
            if (marriagePanel != null)
            {
                marriagePanel.updateCollectWaitTime(msg.m_timeWait);
            }

        }
        void OnNetMessage(GS2U_MarriageFastrackPEnd_Sync msg)//[同步] 结婚任务进度结果(-1 失败,1=成功)
        {
            // Types 6 and above only show a prompt with the size of the progress change. A delta
            // of 0 shows nothing. The other types are passed to the open task panel.
            if (msg.m_modType >= 6)
            {//手动充值任务进度
                if (msg.m_progressDelta > 0)
                {
                    SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, string.Format(TextManager.GetText_S((TextDef.MarriageTaskValueAdd)), msg.m_progressDelta), null, null);
                }
                else if (msg.m_progressDelta < 0)
                {
                    // Negating the negative delta and taking Math.Abs gives its size. For example,
                    // a delta of -5 is shown as 5.
                    SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, string.Format(TextManager.GetText_S((TextDef.MarriageTaskValueReduce)), Math.Abs(-msg.m_progressDelta)), null, null);
                }
            }
            else
            {
                MarriageMissPanel marriagePanel = UIManager.Instance.FindUISceneByType<MarriageMissPanel>();
                if (marriagePanel != null)
                {
                    marriagePanel.MarriageResoult(msg);
                }
            }
        }

        /// <summary>
        /// Opens the result panel and fills it from the message.
        /// </summary>
        void OnNetMessage(GS2U_MarriageFastrackAllEnd_Sync msg)//[标记] 结婚任务最终的结果(成功的话会广播)
        {
            MarrigeResultPanel marriageResultPanel = MarrigeResultPanel.Open();
            if (marriageResultPanel != null)
            {
                marriageResultPanel.UpdateResult(msg);
            }
        }

        /// <summary>
        /// Shown as a team-invite message with two buttons. Confirm sends operation code 0 and
        /// cancel sends 1; each button builds its own reply message.
        /// </summary>
        void OnNetMessage(GS2U_MarriageFastrackCreate_AskAnother msg)//[标记] 队长发起订婚结婚任务询问
        {
            ButtonInformation buttonAgree = new ButtonInformation();
            buttonAgree.buttonName = Singleton<TextManager>.Instance.GetTextConfirm();
            buttonAgree.buttonFunc = delegate()
            {
                U2GS_MarriageFastrackCreate_AnotherReply ackMsg = new U2GS_MarriageFastrackCreate_AnotherReply();
                ackMsg.m_operationCode = 0;
                Networker.Instance.SendMessage(ackMsg);
            };
            ButtonInformation buttonRefuse = new ButtonInformation();
            buttonRefuse.buttonName = Singleton<TextManager>.Instance.GetTextCancel();
            buttonRefuse.buttonFunc = delegate()
            {
                U2GS_MarriageFastrackCreate_AnotherReply ackMsg = new U2GS_MarriageFastrackCreate_AnotherReply();
                ackMsg.m_operationCode = 1;
                Networker.Instance.SendMessage(ackMsg);
            };
            SinglePanelMgr.Instance.MessagePanel(MsgType.TeamInvite, string.Format(TextManager.GetText_S((TextDef.MarriageCreateFastrack)), msg.m_roleName), buttonAgree, buttonRefuse);
        }
        /// <summary>
        /// Bound in Initialize like the other messages; when it arrives, the handler does nothing
        /// with it.
        /// </summary>
        void OnNetMessage(GS2U_MarriageFastrackPBegin_Sync msg)//[标记] 结婚任务开始开始
        {
        }
        /// <summary>
        /// Bound in Initialize like the other messages; this handler also leaves the message
        /// unused.
        /// </summary>
        void OnNetMessage(GS2U_MarriageFastrackCreate_Ack msg)//[标记] 队长发起订婚结婚任务
        {
        }
        #endregion
    }
}
