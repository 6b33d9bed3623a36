using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The fortress bid list and the guild's resources, the answer to a bid request during the bidding window.
    /// </summary>
    public class GS2U_BiddingGuildMsg : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_BiddingGuildMsg;
        public List<BiddingGuild> m_list;
        public uint m_resorce;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_BiddingGuildMsg msg = new GS2U_BiddingGuildMsg();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BiddingGuildMsg;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_list = MessageSerializer.ReadList_BiddingGuild(reader);
            m_resorce = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
