/*
 * Writes and reads a player's list entry through MessageSerializer in one fixed order: role id,
 * name, career, then level. Each pass returns the bytes it moved the stream from its position at
 * entry.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A player as lists show it: role id, name, career and level.
    /// </summary>
    public class PlayerCommonBaseInfo : SerializeAble
    {
        public ulong m_playerID;
        public string m_name = string.Empty;
        /// <summary>
        /// Career is one byte here, while TeamMemberInfo carries it as an int, so the two records
        /// use different helpers for the same value.
        /// </summary>
        public byte m_career;
        public int m_level;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_playerID);
            MessageSerializer.Write_String(writer, m_name);
            MessageSerializer.Write_Byte(writer, m_career);
            MessageSerializer.Write_Int32(writer, m_level);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_playerID = MessageSerializer.Read_UInt64(reader);
            m_name = MessageSerializer.Read_String(reader);
            m_career = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
