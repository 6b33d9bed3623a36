using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the information of the rift NPC of that code.
    /// </summary>
    public class U2GS_RequestRiftNpcInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestRiftNpcInfo;
        public ulong m_npcCode;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestRiftNpcInfo;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_npcCode);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
