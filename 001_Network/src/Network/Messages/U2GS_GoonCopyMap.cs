using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Goes on to the next warrior trial stage from that map.
    /// </summary>
    public class U2GS_GoonCopyMap : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_GoonCopyMap;
        public ushort m_mapID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_GoonCopyMap;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_mapID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
