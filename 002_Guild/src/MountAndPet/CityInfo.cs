using Database;
using Network.Messages;
using UnityEngine;

namespace MountAndPet
{
    /// <summary>
    /// A city of the pet territory battle: what the city table says of it (name, icon, level,
    /// place on the map, reward) and what the server sends (owner, when it was taken, its hp).
    /// </summary>
    public class CityInfo
    {
        /// <summary>A reward of a city: a money type (ids below 12) or an item, and how many.</summary>
        public class Reward
        {
            public int ID;
            public int Num;
        }

        public int ID;
        public string Name = string.Empty;
        public string Icon = string.Empty;
        public int Level;
        public Vector3 Postion = Vector3.zero;
        public Reward RewardOne = new Reward();

        /// <summary>The owner's role id (0: nobody holds the city) and name.</summary>
        public ulong RoleID;
        public string RoleName = string.Empty;
        /// <summary>When the owner took the city, in server seconds.</summary>
        public ulong CityTime;
        public uint CityHp;
        public uint CityMax;

        /// <summary>The slot of the city's marker on the map (set by PetPVPPanel).</summary>
        public int Index;

        public CityInfo(PetCity row)
        {
            ID = row.id;
            Name = row.name;
            Icon = row.icon;
            Level = row.level;
            if (row.pos != null && row.pos.GetArrayCount() >= 2)
            {
                Postion = new Vector3((float)row.pos.GetNumber(0), (float)row.pos.GetNumber(1), 0);
            }

            if (row.reward != null && row.reward.GetArrayCount() >= 2)
            {
                RewardOne.ID = row.reward.GetInteger(0);
                RewardOne.Num = row.reward.GetInteger(1);
            }
        }

        /// <summary>Takes the server's state of the city.</summary>
        public void SetServerInfo(PvPCityInfo info)
        {
            RoleID = info.m_roleID;
            RoleName = info.m_roleName ?? string.Empty;
            CityTime = info.m_cityTime;
            CityHp = info.m_cityHp;
            CityMax = info.m_cityMax;
        }
    }
}
