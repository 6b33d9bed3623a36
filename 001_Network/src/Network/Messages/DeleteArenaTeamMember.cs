/*
 * A server-to-client notice that a member has left the team. Create builds it from the reader, and
 * Deserialize reads the role id and then the flag that says whether the member left on their own.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A member (by role id) left the cross-server arena team, and whether they left by themselves.
    /// </summary>
    public class DeleteArenaTeamMember : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_DeleteArenaTeamMember;
        public ulong m_id;
        public bool m_isMyself;

        public static BaseMessage Create(BinaryReader s)
        {
            DeleteArenaTeamMember msg = new DeleteArenaTeamMember();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_DeleteArenaTeamMember;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_id = MessageSerializer.Read_UInt64(reader);
            m_isMyself = MessageSerializer.Read_Boolean(reader);
            // Returns the number of bytes this body took from the stream.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
