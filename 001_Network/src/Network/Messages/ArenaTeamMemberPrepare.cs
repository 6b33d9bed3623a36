/*
 * A server-to-client notice that one team member's ready flag changed. Create builds it straight
 * from the reader, and Deserialize reads the role id and then the flag.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Whether a cross-server arena team member (by role id) is ready.
    /// </summary>
    public class ArenaTeamMemberPrepare : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_ArenaTeamMemberPrepare;
        public ulong m_id;
        public bool m_isPrepare;

        /// <summary>
        /// Reads from wherever the reader stands, so the caller must already have consumed
        /// everything that comes before this message's body.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            ArenaTeamMemberPrepare msg = new ArenaTeamMemberPrepare();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_ArenaTeamMemberPrepare;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_id = MessageSerializer.Read_UInt64(reader);
            m_isPrepare = MessageSerializer.Read_Boolean(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
