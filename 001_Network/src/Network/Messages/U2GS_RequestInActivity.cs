/*
 * Builds an outgoing request that writes the activity id as a byte and then the map id as an
 * unsigned 32-bit value, returning their combined size.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to enter that activity on that map.
    /// </summary>
    public class U2GS_RequestInActivity : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestInActivity;
        public byte m_activityID;
        public uint m_mapID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestInActivity;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_activityID);
            // The map id follows the activity byte; keeping this order keeps the wire layout
            // unchanged.
            MessageSerializer.Write_UInt32(writer, m_mapID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
