/*
 * Builds an outgoing confirmation with one byte field, which Serialize writes before returning the
 * stream position difference as its size.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Confirms paying for the divorce (0: pay).
    /// </summary>
    public class U2GS_MarriageCancel_ReplyToPay : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageCancel_ReplyToPay;
        /// <summary>
        /// Only code 0 is documented, but other values are still written as they are, with no
        /// validation in this class.
        /// </summary>
        public byte m_operationCode;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_MarriageCancel_ReplyToPay;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_operationCode);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
