/*
 * Builds an outgoing request whose Serialize writes only the copy map id, through
 * MessageSerializer, and reports how many bytes that added.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to enter the copy map of that id.
    /// </summary>
    public class U2GS_EnterCopyMap : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_EnterCopyMap;
        public ushort m_copyMapID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EnterCopyMap;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_copyMapID);
            // The size is the stream position after the write minus the position before it, so the
            // stream must report Position.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
