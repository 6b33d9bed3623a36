using System.Collections.Generic;
using Network;
using Network.Messages;

namespace Welfare
{
    /// <summary>
    /// The welfare hub's pages (the welfare table) and the operator activities the server runs
    /// (GS2U_OperateAct_Exchange).
    /// </summary>
    public class WelfareManager : Singleton<WelfareManager>
    {
        public List<WelfareInfo> m_dailyInfo = new List<WelfareInfo>();
        public List<GS2U_OperateAct_Exchange> m_operatorActivity = new List<GS2U_OperateAct_Exchange>();
        /// <summary>What the role has recharged today (the daily counter of type 80).</summary>
        public uint m_rechargeDaily;
        NetMessageReg m_msgReg;

        public override void Initialize()
        {
            m_dailyInfo = WelfareInfo.GetKeys().ConvertAll(WelfareInfo.Get);
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_OperateAct_Exchange>(OnNetMessage));
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
            }

            m_msgReg = null;
            UninitializeData();
        }

        public void UninitializeData()
        {
            m_operatorActivity = new List<GS2U_OperateAct_Exchange>();
        }

        void OnNetMessage(GS2U_OperateAct_Exchange msg)
        {
            m_operatorActivity.Add(msg);
            Game.Sig.OperatorActivity.emit_OnActStateChanged((int)msg.m_exchangeType, true);
        }

        public void ChangeRechargeDaily(uint value)
        {
            m_rechargeDaily = value;
        }

        /// <summary>Whether an operator activity is running now.</summary>
        public bool isActivityStart
        {
            get
            {
                System.DateTime now = GameTime.GetCurDateTime;
                return m_operatorActivity.Exists(a => GameTime.GetYouWantTime(a.m_endTime) > now);
            }
        }

        /// <summary>Whether a page the role can open glows (its show type and the table ask for an effect).</summary>
        public bool GetAllVfxState()
        {
            return m_dailyInfo.Exists(info => info != null && info.showType == WelfareShowType.ShowAndVfx && info.needVfx
                && MainMenuPanel.IsMenuActive(info.openconditions, info.parameter));
        }

        /// <summary>Drops the operator activities that have ended.</summary>
        public void RefreshOperatorAct()
        {
            System.DateTime now = GameTime.GetCurDateTime;
            m_operatorActivity.RemoveAll(a => GameTime.GetYouWantTime(a.m_endTime) <= now);
        }

        /// <summary>Whether days of the seven-day sign-in are left to take (the server's record of the days taken).</summary>
        public bool NeedShowSevenDay()
        {
            uint taken;
            GameSettingData.Instance.TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_SEVENDAYSIGNED, out taken);
            return taken < 7;
        }
    }
}
