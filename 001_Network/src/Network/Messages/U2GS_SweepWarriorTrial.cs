/*
 * Builds an outgoing sweep request with one unsigned 16-bit map id; Serialize writes it and
 * returns how far the stream advanced.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Sweeps the warrior trial's current stage, fought in that map.
    /// </summary>
    public class U2GS_SweepWarriorTrial : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_SweepWarriorTrial;
        /// <summary>
        /// Only the map is carried; no stage number is sent with it.
        /// </summary>
        public ushort m_mapID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_SweepWarriorTrial;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_mapID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
