/*
 * Builds an outgoing message with one byte field; Serialize writes that byte and returns the
 * stream's growth as the byte count.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Refines the equipment slot of that type (0 to 7) one level.
    /// </summary>
    public class U2GS_EquipRefine : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_EquipRefine;
        /// <summary>
        /// Nothing in this class checks the slot range; any byte value is written as it is.
        /// </summary>
        public byte m_type;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EquipRefine;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
