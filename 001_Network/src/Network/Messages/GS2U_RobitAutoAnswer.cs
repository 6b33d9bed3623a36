/*
 * Decodes the automatic answers for the question round. Deserialize reads them as one list with
 * the serializer's RobitAutoAnswerInfo reader and returns the bytes consumed.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The automatic answers to run in the question-and-answer round.
    /// </summary>
    public class GS2U_RobitAutoAnswer : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RobitAutoAnswer;
        /// <summary>
        /// Null until Deserialize runs; after that the entries keep the order in which the
        /// serializer read them.
        /// </summary>
        public List<RobitAutoAnswerInfo> m_answerList;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RobitAutoAnswer msg = new GS2U_RobitAutoAnswer();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RobitAutoAnswer;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // This list is the whole body, so the returned count is its full encoded size.
            m_answerList = MessageSerializer.ReadList_RobitAutoAnswerInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
