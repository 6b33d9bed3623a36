/*
 * Decodes the fortress battle groups the server sends; Deserialize reads one list of GuildWar
 * records into m_list, and Create returns the filled message.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The fortress battle groups, the answer to a bid request outside the bidding window.
    /// </summary>
    public class GS2U_GuildWar : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_GuildWar;
        /// <summary>
        /// Overwritten by each Deserialize with the list the serializer returns.
        /// </summary>
        public List<GuildWar> m_list;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GuildWar msg = new GS2U_GuildWar();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildWar;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_list = MessageSerializer.ReadList_GuildWar(reader);
            // Example: a position moving from 8 to 40 gives 32.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
