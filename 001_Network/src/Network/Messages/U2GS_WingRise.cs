using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Feeds the wings that many of an item from the bag (firstBind 1: bound items first), for the level's money each.
    /// </summary>
    public class U2GS_WingRise : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_WingRise;
        public uint m_itemID;
        public uint m_itemNum;
        public byte m_firstBind;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_WingRise;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_itemID);
            MessageSerializer.Write_UInt32(writer, m_itemNum);
            MessageSerializer.Write_Byte(writer, m_firstBind);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
