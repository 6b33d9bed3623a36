using System.Collections.Generic;
using Network;
using Network.Messages;

namespace MountAndPet
{
    /// <summary>
    /// The role's mounts and pets, as the server sends them (GS2U_PetList), and the pets' spirit
    /// (GS2U_PetFairyInfo).
    /// </summary>
    public class MAndPManager : Singleton<MAndPManager>
    {
        public List<MAPNode> MAPetList = new List<MAPNode>();
        public GS2U_PetFairyInfo PetSpiriteInfo;
        NetMessageReg m_msgReg;

        /// <summary>The pet in battle (status Using and up); null when none is.</summary>
        public MAPNode CurBattleInfo
        {
            get { return MAPetList.Find(p => p.Status >= MAStatus.Using); }
        }

        public override void Initialize()
        {
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_PetList>(OnNetMessage),
                NetMessageReg.Bind<GS2U_PetFairyInfo>(OnNetMessage));
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
            }

            m_msgReg = null;
            MAPetList = new List<MAPNode>();
            PetSpiriteInfo = null;
        }

        void OnNetMessage(GS2U_PetList msg)
        {
            var list = new List<MAPNode>();
            foreach (PetNode p in msg.m_pets ?? new List<PetNode>())
            {
                list.Add(new MAPNode { ID = p.m_id, Name = p.m_name, Icon = p.m_icon, Quality = p.m_quality, BaseBattleValue = p.m_battleValue, BattleValue = p.m_battleValue, Status = p.m_status, IsLight = p.m_isLight, IsSpecial = p.m_isSpecial, reBorn = p.m_reBorn, SkillList = p.m_skills ?? new List<PetSkillBaseInfo>() });
            }

            MAPetList = list;
        }

        void OnNetMessage(GS2U_PetFairyInfo msg)
        {
            PetSpiriteInfo = msg;
            Game.Sig.MountAndPet.emit_PetSpirite();
        }

        /// <summary>
        /// Brings each pet's fighting power up to date: what the server sent plus the power of the
        /// runes it wears now, which change without a new pet list.
        /// </summary>
        public void FlushAllPVEPetBattle()
        {
            foreach (MAPNode pet in MAPetList)
            {
                pet.BattleValue = pet.BaseBattleValue;
                foreach (ulong uid in Rune.RuneManager.Instance.GetRuneUIDs(pet.ID))
                {
                    pet.BattleValue += Rune.RuneManager.Instance.GetRuneInfoPower(Rune.RuneManager.Instance.GetRuneInfo(uid));
                }
            }
        }

        public MAPNode GetInfoByID(int id)
        {
            return MAPetList.Find(p => p.ID == id);
        }
    }
}
