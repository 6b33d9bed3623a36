using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The team leader adds a team member (by role id) to the cross-server arena team.
    /// </summary>
    public class U2GS_AddArenaTeamMember : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_AddArenaTeamMember;
        public ulong m_id;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_AddArenaTeamMember;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_id);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
