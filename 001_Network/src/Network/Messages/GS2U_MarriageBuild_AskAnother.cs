/*
 * Decodes a proposal to the role. Deserialize reads the answer time and then the suitor's name,
 * and returns the bytes consumed; Create wraps that in a new instance.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Someone (by name) proposes to the role, who has that many seconds to answer.
    /// </summary>
    public class GS2U_MarriageBuild_AskAnother : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_MarriageBuild_AskAnother;
        /// <summary>
        /// Held in a byte, so the wait ranges from 0 to 255 seconds.
        /// </summary>
        public byte m_timeWait;
        public string m_suitorRoleName = string.Empty;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageBuild_AskAnother msg = new GS2U_MarriageBuild_AskAnother();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MarriageBuild_AskAnother;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // The byte comes before the string on the wire. Reversing these two reads would
            // misread both fields.
            m_timeWait = MessageSerializer.Read_Byte(reader);
            m_suitorRoleName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
