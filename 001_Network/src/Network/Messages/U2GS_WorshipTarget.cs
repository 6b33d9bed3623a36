/*
 * Builds an outgoing request that writes one 64-bit role id and returns the bytes it added to the
 * stream.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Worships the arena king of that role id.
    /// </summary>
    public class U2GS_WorshipTarget : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_WorshipTarget;
        /// <summary>
        /// The target is chosen by this role id alone; no other field is sent.
        /// </summary>
        public ulong m_roleID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_WorshipTarget;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_roleID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
