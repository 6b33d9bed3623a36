/*
 * Reads one Int16-counted list of ArenaTeamMemberInfo records, each built by ReadRecord and filled
 * by its own Deserialize. Create wraps this in a new message.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Cross-server arena team members that joined or changed.
    /// </summary>
    public class GS2U_UpdateArenaTeamMember : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_UpdateArenaTeamMember;
        /// <summary>
        /// Null when the count read is 0 or less, so handlers must check for null before iterating.
        /// </summary>
        public List<ArenaTeamMemberInfo> m_teamMemberInfos;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_UpdateArenaTeamMember msg = new GS2U_UpdateArenaTeamMember();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpdateArenaTeamMember;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_teamMemberInfos = MessageSerializer.ReadList_ArenaTeamMemberInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
