/*
 * Builds an outgoing answer: Serialize writes the question id as an unsigned 32-bit value and the
 * chosen answer as a byte, then returns their combined size from the stream position.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Answers the question of that id with that choice.
    /// </summary>
    public class U2GS_PlayerAnswerQuestion : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_PlayerAnswerQuestion;
        public uint m_questionID;
        /// <summary>
        /// This is one byte, written after the question id; the class puts no bound on its value.
        /// </summary>
        public byte m_answers;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PlayerAnswerQuestion;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_questionID);
            MessageSerializer.Write_Byte(writer, m_answers);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
