/*
 * Decodes a divorce request from the partner. Deserialize reads the answer time and then the
 * proposer's name, and returns the bytes consumed; Create wraps that in a new instance.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The partner (by name) asks for a divorce, and the role has that many seconds to answer.
    /// </summary>
    public class GS2U_MarriageCancel_AskAnother : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_MarriageCancel_AskAnother;
        /// <summary>
        /// Held in a byte, so the wait ranges from 0 to 255 seconds.
        /// </summary>
        public byte m_timeWait;
        public string m_proposerRoleName = string.Empty;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageCancel_AskAnother msg = new GS2U_MarriageCancel_AskAnother();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MarriageCancel_AskAnother;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // The byte comes before the string on the wire. Reversing these two reads would
            // misread both fields.
            m_timeWait = MessageSerializer.Read_Byte(reader);
            m_proposerRoleName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
