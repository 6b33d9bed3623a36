using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A ranking of one type (the ranking's id, e.g. 11 the pet territory battle), its rows from the first place down.
    /// </summary>
    public class GS2U_RankList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RankList;
        public byte m_type;
        public List<RankInfo> m_list;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RankList msg = new GS2U_RankList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RankList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_list = MessageSerializer.ReadList_RankInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
