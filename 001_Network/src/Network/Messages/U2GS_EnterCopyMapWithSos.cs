using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for help in the copy map of that id, sending the call for help automatically when set.
    /// </summary>
    public class U2GS_EnterCopyMapWithSos : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_EnterCopyMapWithSos;
        public ushort m_copyMapID;
        public bool m_isAutoSendSOS;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EnterCopyMapWithSos;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_copyMapID);
            MessageSerializer.Write_Boolean(writer, m_isAutoSendSOS);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
