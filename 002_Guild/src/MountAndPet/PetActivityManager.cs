using System.Collections.Generic;
using Database;
using Network;
using Network.Messages;

namespace MountAndPet
{
    /// <summary>
    /// The pet territory battle: the cities and their owners, the battle reports and the role's
    /// points, as the server sends them (GS2U_PvpBattleInfoRes, GS2U_PvpBattleResult), and the
    /// stamina (GS2U_UpdateReel); PetPVPPanel hears of them through Sig.MountAndPet. The battle's
    /// hours and the cities' income periods are settings (petpvp_time, petpvp_income).
    /// </summary>
    public class PetActivityManager : Singleton<PetActivityManager>
    {
        List<CityInfo> m_cities = new List<CityInfo>();
        List<PvpBattleReportInfo> m_reports = new List<PvpBattleReportInfo>();
        NetMessageReg m_msgReg;

        /// <summary>How many cities the role holds.</summary>
        public int CaptureCityCount;

        /// <summary>The role's territory points.</summary>
        public int Point;

        /// <summary>
        /// The seconds between two incomes of a city, one for each of the four income slots
        /// (petpvp_income); 0 for a slot the setting leaves out.
        /// </summary>
        public int[] IncomeTime = new int[4];

        /// <summary>
        /// When the battle starts and ends, in seconds from midnight (petpvp_time); an end of
        /// 86400 or more is on the next day.
        /// </summary>
        public uint PVPStartTime;
        public uint PVPEndTime;

        public override void Initialize()
        {
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_PvpBattleInfoRes>(OnNetMessage),
                NetMessageReg.Bind<GS2U_PvpBattleResult>(OnNetMessage),
                NetMessageReg.Bind<GS2U_UpdateReel>(OnNetMessage));

            IncomeTime = new int[4];
            GlobalSetup setting = GlobalSetup.Get("petpvp_income");
            for (int i = 0; setting != null && setting.setpara != null && i < setting.setpara.GetArrayCount() && i < IncomeTime.Length; ++i)
            {
                IncomeTime[i] = setting.setpara.GetInteger(i);
            }

            setting = GlobalSetup.Get("petpvp_time");
            if (setting != null && setting.setpara != null && setting.setpara.GetArrayCount() >= 2)
            {
                PVPStartTime = (uint)setting.setpara.GetInteger(0);
                PVPEndTime = (uint)setting.setpara.GetInteger(1);
            }
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
            }

            m_msgReg = null;
            m_cities = new List<CityInfo>();
            m_reports = new List<PvpBattleReportInfo>();
            CaptureCityCount = 0;
            Point = 0;
        }

        /// <summary>The city of that id, or null when the server has not told of it.</summary>
        public CityInfo GetCityInfoByID(int id)
        {
            return m_cities.Find(c => c.ID == id);
        }

        void OnNetMessage(GS2U_PvpBattleInfoRes msg)
        {
            var cities = new List<CityInfo>();
            foreach (PvPCityInfo info in msg.m_cl ?? new List<PvPCityInfo>())
            {
                PetCity row = PetCity.Get(info.m_cityID);
                if (row == null)
                {
                    continue;
                }

                CityInfo city = new CityInfo(row);
                city.SetServerInfo(info);
                cities.Add(city);
            }
            m_cities = cities;
            m_reports = msg.m_bpl ?? new List<PvpBattleReportInfo>();
            Point = msg.m_point;
            CountCaptured();

            Game.Sig.MountAndPet.emit_NoticeCityList(m_cities);
            Game.Sig.MountAndPet.emit_NoticeSackNum(msg.m_reel);
            Game.Sig.MountAndPet.emit_NoticeBattleReport(m_reports);
        }

        /// <summary>A battle for a city ended: the city's new state.</summary>
        void OnNetMessage(GS2U_PvpBattleResult msg)
        {
            CityInfo city = msg.m_pi == null ? null : GetCityInfoByID(msg.m_pi.m_cityID);
            if (city == null)
            {
                return;
            }

            city.SetServerInfo(msg.m_pi);
            CountCaptured();
            Game.Sig.MountAndPet.emit_NoticeCityOne(city);
        }

        void OnNetMessage(GS2U_UpdateReel msg)
        {
            Game.Sig.MountAndPet.emit_NoticeSackNum(msg.m_reel);
        }

        void CountCaptured()
        {
            ulong roleID = PelnoTra.LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.RoleID);
            CaptureCityCount = m_cities.FindAll(c => c.RoleID != 0 && c.RoleID == roleID).Count;
        }
    }
}
