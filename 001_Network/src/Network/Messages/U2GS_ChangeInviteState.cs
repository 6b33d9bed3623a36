/*
 * Tells the server whether the player takes team invitations. Serialize writes the one flag
 * through MessageSerializer and returns its byte count, while GetId and ID name the message type.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Whether the player takes team invitations.
    /// </summary>
    public class U2GS_ChangeInviteState : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_ChangeInviteState;
        /// <summary>
        /// The field starts false, so an untouched message sends false.
        /// </summary>
        public bool m_allowInvite;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ChangeInviteState;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Boolean(writer, m_allowInvite);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
