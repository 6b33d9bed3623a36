using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Sets the role's fashion flags; bit 0 set hides the worn fashions, bit 1 set hides the wings.
    /// </summary>
    public class U2GS_IsDisplayFashion : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_IsDisplayFashion;
        public sbyte m_flag;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_IsDisplayFashion;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_SByte(writer, m_flag);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
