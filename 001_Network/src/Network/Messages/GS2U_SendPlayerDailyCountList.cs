/*
 * Decodes the role's daily counters that changed. Deserialize reads them as one PlayerDailyCount
 * list and returns the bytes consumed; Create wraps that in a new message.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The role's daily counters that changed.
    /// </summary>
    public class GS2U_SendPlayerDailyCountList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_SendPlayerDailyCountList;
        /// <summary>
        /// Null until Deserialize runs; after that it holds the list the serializer returned.
        /// </summary>
        public List<PlayerDailyCount> m_playerDailyCountList;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_SendPlayerDailyCountList msg = new GS2U_SendPlayerDailyCountList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_SendPlayerDailyCountList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // This list is the only body field, so the returned count is its encoded size.
            m_playerDailyCountList = MessageSerializer.ReadList_PlayerDailyCount(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
