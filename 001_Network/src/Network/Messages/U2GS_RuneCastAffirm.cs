/*
 * Builds an outgoing confirmation that writes a 64-bit flag id and then a boolean choice, and
 * returns their combined size.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Keeps (true) or reverts (false) the property a cast rolled.
    /// </summary>
    public class U2GS_RuneCastAffirm : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RuneCastAffirm;
        public ulong m_flagID;
        public bool m_isAffirm;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RuneCastAffirm;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_flagID);
            // The boolean follows the id on the wire, so these two writes must keep this order.
            MessageSerializer.Write_Boolean(writer, m_isAffirm);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
