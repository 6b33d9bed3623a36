using System.Collections.Generic;
using Network;
using Network.Messages;

namespace MountAndPet
{
    /// <summary>
    /// The role's mounts and pets, as the server sends them (GS2U_PetList).
    /// </summary>
    public class MAndPManager : Singleton<MAndPManager>
    {
        public List<MAPNode> MAPetList = new List<MAPNode>();
        NetMessageReg m_msgReg;

        public override void Initialize()
        {
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_PetList>(OnNetMessage));
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
                m_msgReg.Dispose();
            m_msgReg = null;
            MAPetList = new List<MAPNode>();
        }

        void OnNetMessage(GS2U_PetList msg)
        {
            var list = new List<MAPNode>();
            foreach (PetNode p in msg.m_pets ?? new List<PetNode>())
                list.Add(new MAPNode { ID = p.m_id, Name = p.m_name, Icon = p.m_icon, Quality = p.m_quality, BattleValue = p.m_battleValue, Status = p.m_status, IsLight = p.m_isLight, IsSpecial = p.m_isSpecial, reBorn = p.m_reBorn });
            MAPetList = list;
        }

        public MAPNode GetInfoByID(int id)
        {
            return MAPetList.Find(p => p.ID == id);
        }
    }
}
