/*
 * Builds the outbound use-item request: Serialize writes the uid and then the count, and returns
 * the bytes written.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Uses that many of the goods of that uid from the bag.
    /// </summary>
    public class U2GS_PlayerUseItem : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_PlayerUseItem;
        public ulong m_uid;
        public ushort m_count;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PlayerUseItem;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_uid);
            // The count is a ushort, so one message can ask for at most 65535 uses.
            MessageSerializer.Write_UInt16(writer, m_count);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
