/*
 * Server-to-client hall-of-fame list, read in one call by Deserialize. Its entries are
 * ArenaKingInfo records, so the list's wire layout depends on how those records are read.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The arena's hall of fame, the top five.
    /// </summary>
    public class GS2U_ArenaKingList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ArenaKingList;
        /// <summary>
        /// Replaced by a new list on each Deserialize call rather than added to.
        /// </summary>
        public List<ArenaKingInfo> m_kings;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ArenaKingList msg = new GS2U_ArenaKingList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ArenaKingList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_kings = MessageSerializer.ReadList_ArenaKingInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
