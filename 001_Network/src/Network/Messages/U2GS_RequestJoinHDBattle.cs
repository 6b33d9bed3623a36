/*
 * Builds a payload-free outgoing request whose only content is its message type.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to join the HD battle.
    /// </summary>
    public class U2GS_RequestJoinHDBattle : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestJoinHDBattle;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestJoinHDBattle;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // No bytes are written, so 0 is returned.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
