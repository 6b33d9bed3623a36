/*
 * Decodes the round totals of experience and coins. Deserialize reads experience first, then
 * coins, and returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The experience and coins the role has earned in the question-and-answer round.
    /// </summary>
    public class GS2U_PlayerAnswerInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_PlayerAnswerInfo;
        /// <summary>
        /// Both totals are uint counts, so neither can be negative.
        /// </summary>
        public uint m_totalExp;
        public uint m_totalCoin;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerAnswerInfo msg = new GS2U_PlayerAnswerInfo();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerAnswerInfo;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // Experience precedes coins on the wire. Both are uint, so swapping these reads would
            // quietly put each value in the other field.
            m_totalExp = MessageSerializer.Read_UInt32(reader);
            m_totalCoin = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
