/*
 * Server-to-client: a question round's start time, the number of questions the role has answered,
 * and the questions. These are read in that order, the list last, through MessageSerializer's list
 * reader.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The questions of a question-and-answer round, when it starts and how many the role has answered.
    /// </summary>
    public class GS2U_AnswerQuestion : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_AnswerQuestion;
        /// <summary>
        /// Read as a 64-bit value; this class does not turn it into a time.
        /// </summary>
        public ulong m_startTime;
        public uint m_answerNum;
        public List<Question> m_questionList;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AnswerQuestion msg = new GS2U_AnswerQuestion();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AnswerQuestion;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_startTime = MessageSerializer.Read_UInt64(reader);
            m_answerNum = MessageSerializer.Read_UInt32(reader);
            // The list comes last, so the way its length is encoded cannot shift the fields read
            // before it.
            m_questionList = MessageSerializer.ReadList_Question(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
