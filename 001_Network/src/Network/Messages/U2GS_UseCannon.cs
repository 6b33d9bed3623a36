using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Fires a cannon at a guild; the select code is the one the target selection was opened with.
    /// </summary>
    public class U2GS_UseCannon : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_UseCannon;
        public ulong m_targetGuildID;
        public ulong m_selectCode;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_UseCannon;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_targetGuildID);
            MessageSerializer.Write_UInt64(writer, m_selectCode);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
