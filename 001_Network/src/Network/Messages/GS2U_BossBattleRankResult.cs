/*
 * Turns the server's boss battle rank payload into a message: Create builds an instance and fills
 * it through Deserialize, which reads one unsigned rank number from the stream.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The role's current place in the boss battle damage ranking.
    /// </summary>
    public class GS2U_BossBattleRankResult : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_BossBattleRankResult;
        public uint m_curRankNum;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_BossBattleRankResult msg = new GS2U_BossBattleRankResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BossBattleRankResult;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_curRankNum = MessageSerializer.Read_UInt32(reader);
            // Returns the bytes consumed, measured from the stream position; if it moved from 20
            // to 24, the result is 4.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
