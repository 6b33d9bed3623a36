using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// An operation on a team (TeamManager.TTeamOpType: invite a player, apply to join a team, hand over the lead, remove a member) on that player or team.
    /// </summary>
    public class U2GS_TeamOperate : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_TeamOperate;
        public int m_opType;
        public ulong m_targetID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_TeamOperate;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Int32(writer, m_opType);
            MessageSerializer.Write_UInt64(writer, m_targetID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
