using Game;
using Network;
using Network.Messages;

namespace Guild
{
    /// <summary>
    /// The guild's state from the server: its details and the wine bottles.
    /// </summary>
    public class GuildManager : Singleton<GuildManager>
    {
        public GS2U_OpenGuildForm GuildDetailInfo;
        public guild_winebottle_info WineInfo;
        /// <summary>Set when the drink panel starts a drink, so that the next use of the wine goes ahead.</summary>
        public bool IsUIDrink;

        NetMessageReg m_msgReg;

        public override void Initialize()
        {
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_OpenGuildForm>(OnNetMessage),
                NetMessageReg.Bind<guild_winebottle_info>(OnNetMessage));
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
            }

            m_msgReg = null;
            GuildDetailInfo = null;
            WineInfo = null;
            IsUIDrink = false;
        }

        void OnNetMessage(GS2U_OpenGuildForm msg)
        {
            GuildDetailInfo = msg;
            Sig.guild.emit_OnGuildDetailInfo(msg);
        }

        /// <summary>Keeps the bottles' state; an open drink panel shows it at once.</summary>
        void OnNetMessage(guild_winebottle_info msg)
        {
            WineInfo = msg;
            if (Common.UIManager.Instance.FindUISceneByType<GuildTechDrink>() != null)
            {
                GuildTechDrink.Open();
            }
        }
    }
}
