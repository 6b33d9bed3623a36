/*
 * Reads the team state: the leader id as a UInt64, then an Int16-counted list of TeamMemberInfo
 * records, each filled by its own Deserialize. Create wraps this in a new message.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The player's team: its leader and members (no members: no team).
    /// </summary>
    public class GS2U_TeamInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_TeamInfo;
        public ulong m_leaderID;
        /// <summary>
        /// Null when the count read is 0 or less, so a team with no members leaves this null rather
        /// than empty; Deserialize then returns 8 + 2 = 10.
        /// </summary>
        public List<TeamMemberInfo> m_members;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TeamInfo msg = new GS2U_TeamInfo();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TeamInfo;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_leaderID = MessageSerializer.Read_UInt64(reader);
            m_members = MessageSerializer.ReadList_TeamMemberInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
