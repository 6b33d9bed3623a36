/*
 * Builds an outgoing reply carrying one operation-code byte; Serialize writes it and returns the
 * byte count as the change in stream position.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Answers a marriage proposal (0: accept, 1: refuse).
    /// </summary>
    public class U2GS_MarriageBuild_AnotherReply : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageBuild_AnotherReply;
        /// <summary>
        /// This is declared as a byte, so values other than the documented codes still serialize;
        /// no check is made here.
        /// </summary>
        public byte m_operationCode;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_MarriageBuild_AnotherReply;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_operationCode);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
