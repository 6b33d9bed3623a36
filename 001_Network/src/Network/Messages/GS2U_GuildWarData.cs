/*
 * Decodes a snapshot of the running fortress battle in four parts read in sequence: ranking
 * entries, flag states, a 64-bit seconds value and a list of 64-bit cannon object codes. Create
 * constructs the message and hands the reader to Deserialize.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The running fortress battle: the ranking, the flags, the seconds left and the guild's cannons (object codes).
    /// </summary>
    public class GS2U_GuildWarData : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_GuildWarData;
        public List<GuildWarRank> m_ranks;
        public List<PebbleState> m_pebbles;
        /// <summary>
        /// Seconds left, held as an unsigned 64-bit value.
        /// </summary>
        public ulong m_syTime;
        public List<ulong> m_cannons;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GuildWarData msg = new GS2U_GuildWarData();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildWarData;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_ranks = MessageSerializer.ReadList_GuildWarRank(reader);
            m_pebbles = MessageSerializer.ReadList_PebbleState(reader);
            m_syTime = MessageSerializer.Read_UInt64(reader);
            // The cannon list comes last; reading the four parts in any other order would misparse
            // them.
            m_cannons = MessageSerializer.ReadList_UInt64(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
