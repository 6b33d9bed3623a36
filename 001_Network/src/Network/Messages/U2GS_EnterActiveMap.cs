using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to enter the map of that daily activity, from the NPC of that code.
    /// </summary>
    public class U2GS_EnterActiveMap : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_EnterActiveMap;
        public ushort m_activeID;
        public ulong m_npcCode;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EnterActiveMap;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_activeID);
            MessageSerializer.Write_UInt64(writer, m_npcCode);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
