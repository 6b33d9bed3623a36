/*
 * Builds an outgoing message that writes the fashion id and then the wear flag, and returns the
 * bytes the two writes added.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Wears (flag true) or takes off (false) a fashion.
    /// </summary>
    public class U2GS_OperateFashion : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_OperateFashion;
        public uint m_fashionID;
        public bool m_flag;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_OperateFashion;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // The id goes first and the flag second; this order is the wire layout, so the calls
            // must not be swapped.
            MessageSerializer.Write_UInt32(writer, m_fashionID);
            MessageSerializer.Write_Boolean(writer, m_flag);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
