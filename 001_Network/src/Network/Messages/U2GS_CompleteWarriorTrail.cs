using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Ends the warrior trial after its last stage, on that map.
    /// </summary>
    public class U2GS_CompleteWarriorTrail : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_CompleteWarriorTrail;
        public ushort m_mapID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_CompleteWarriorTrail;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_mapID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
