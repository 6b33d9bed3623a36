/*
 * Packs one team member's nine fields into a message and unpacks them, one field at a time through
 * MessageSerializer. Serialize and Deserialize walk the fields in one fixed order, which the other
 * side's layout must match. Each returns the number of bytes its own pass covered.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One member of the role's cross-server arena team: ids, name, whether they lead, level, career, power, arena value and whether they are ready.
    /// </summary>
    public class ArenaTeamMemberInfo : SerializeAble
    {
        public ulong m_id;
        public ulong m_code;
        /// <summary>
        /// Starts empty rather than null, so a member that is built here and never filled still has
        /// a name to write.
        /// </summary>
        public string m_name = string.Empty;
        public bool m_isLeader;
        public byte m_level;
        public byte m_career;
        public ulong m_force;
        public uint m_arenaVal;
        public bool m_isPrepare;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Any field that is added, removed or moved must change in both methods alike, or
            // every field after it is read from the wrong bytes.
            MessageSerializer.Write_UInt64(writer, m_id);
            MessageSerializer.Write_UInt64(writer, m_code);
            MessageSerializer.Write_String(writer, m_name);
            MessageSerializer.Write_Boolean(writer, m_isLeader);
            MessageSerializer.Write_Byte(writer, m_level);
            MessageSerializer.Write_Byte(writer, m_career);
            MessageSerializer.Write_UInt64(writer, m_force);
            MessageSerializer.Write_UInt32(writer, m_arenaVal);
            MessageSerializer.Write_Boolean(writer, m_isPrepare);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_id = MessageSerializer.Read_UInt64(reader);
            m_code = MessageSerializer.Read_UInt64(reader);
            m_name = MessageSerializer.Read_String(reader);
            m_isLeader = MessageSerializer.Read_Boolean(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            m_career = MessageSerializer.Read_Byte(reader);
            m_force = MessageSerializer.Read_UInt64(reader);
            m_arenaVal = MessageSerializer.Read_UInt32(reader);
            m_isPrepare = MessageSerializer.Read_Boolean(reader);
            // Measured from this member's starting position, so the count covers only this member
            // even when it sits inside a longer message.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
