/*
 * Reads the battlefield kill ranking. Create makes a new message and calls Deserialize, which
 * fills the list of ranking entries and returns how many stream bytes it used.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The battlefield kill ranking.
    /// </summary>
    public class GS2U_KillRank : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_KillRank;
        public List<KillRankInfo> m_rank;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_KillRank msg = new GS2U_KillRank();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_KillRank;
        }

        public override int Deserialize(BinaryReader reader)
        {
            // The start position is taken first so the method can return the bytes it consumed: a
            // start of 40 and an end of 64 gives 24. The base stream must support Position.
            var beginPos = reader.BaseStream.Position;
            m_rank = MessageSerializer.ReadList_KillRankInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
