/*
 * Builds an outgoing request holding one byte that picks the container; Serialize writes it and
 * returns the byte count.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Sorts the goods of one container.
    /// </summary>
    public class U2GS_SortItem : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_SortItem;
        /// <summary>
        /// This byte is sent unchanged; the class does not limit it to any set of containers.
        /// </summary>
        public byte m_type;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_SortItem;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
