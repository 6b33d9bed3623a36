/*
 * Reads the stage result as a single byte through BinaryReader.ReadBoolean. Create makes the
 * message and fills it through Deserialize.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Whether the role won the current warrior trial stage.
    /// </summary>
    public class GS2U_WarriorTrialSuccess : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_WarriorTrialSuccess;
        /// <summary>
        /// Any nonzero byte reads as true and zero as false; the message takes one byte, which
        /// Deserialize returns.
        /// </summary>
        public bool m_result;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_WarriorTrialSuccess msg = new GS2U_WarriorTrialSuccess();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_WarriorTrialSuccess;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_result = MessageSerializer.Read_Boolean(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
