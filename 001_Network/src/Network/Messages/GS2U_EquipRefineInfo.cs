using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The refine levels of the role's equipment slots that changed (all of them on entering the game).
    /// </summary>
    public class GS2U_EquipRefineInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_EquipRefineInfo;
        public List<EquipRefineInfo> m_refines;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_EquipRefineInfo msg = new GS2U_EquipRefineInfo();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_EquipRefineInfo;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_refines = MessageSerializer.ReadList_EquipRefineInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
