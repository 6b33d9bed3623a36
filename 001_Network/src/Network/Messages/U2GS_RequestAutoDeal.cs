/*
 * Builds an outgoing sweep request holding one unsigned 16-bit map id; Serialize writes it and
 * reports how far the stream grew.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Sweeps a beaten dungeon once (answered by GS2U_RequestAutoDealAck).
    /// </summary>
    public class U2GS_RequestAutoDeal : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestAutoDeal;
        /// <summary>
        /// Because this is an unsigned 16-bit field, map ids above 65535 cannot be carried by this
        /// message.
        /// </summary>
        public ushort m_mapID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestAutoDeal;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_mapID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
