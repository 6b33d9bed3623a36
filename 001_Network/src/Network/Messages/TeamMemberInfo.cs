/*
 * Writes and reads one team member through MessageSerializer in a fixed order: role id, name,
 * level, career, online flag, then map code. Deserialize must mirror Serialize field for field,
 * since the reader has only the order to go by. Both return the bytes they moved the stream from
 * the position at entry.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A member of the player's team: role id, name, level, career, whether online, and the code of
    /// its character in the map.
    /// </summary>
    public class TeamMemberInfo : SerializeAble
    {
        public ulong m_playerID;
        public string m_name = string.Empty;
        public int m_level;
        /// <summary>
        /// Career is an int here, while PlayerCommonBaseInfo sends it as a byte, so the same career
        /// takes a different helper in each record.
        /// </summary>
        public int m_career;
        public bool m_isOnline;
        /// <summary>
        /// Both this and m_playerID are ulong, yet one names the role and the other its character
        /// in the map, so swapping them still compiles.
        /// </summary>
        public ulong m_code;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_playerID);
            MessageSerializer.Write_String(writer, m_name);
            MessageSerializer.Write_Int32(writer, m_level);
            MessageSerializer.Write_Int32(writer, m_career);
            MessageSerializer.Write_Boolean(writer, m_isOnline);
            MessageSerializer.Write_UInt64(writer, m_code);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_playerID = MessageSerializer.Read_UInt64(reader);
            m_name = MessageSerializer.Read_String(reader);
            m_level = MessageSerializer.Read_Int32(reader);
            m_career = MessageSerializer.Read_Int32(reader);
            m_isOnline = MessageSerializer.Read_Boolean(reader);
            m_code = MessageSerializer.Read_UInt64(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
