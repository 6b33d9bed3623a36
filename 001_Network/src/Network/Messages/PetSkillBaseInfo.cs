/*
 * Writes and reads one pet skill through MessageSerializer: the skill id, then three byte fields
 * (type, unlock state, level), in the same order both ways. Each method returns how far it moved
 * the stream.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One skill of a pet: its skill id, type (1 active), whether it is unlocked, and its level.
    /// </summary>
    public class PetSkillBaseInfo : SerializeAble
    {
        public ushort m_petSkillId;
        public byte m_petSkillType;
        /// <summary>
        /// The unlock state is a byte, not a bool, so whatever number arrives is kept as it is.
        /// </summary>
        public byte m_petSkillIsUnlock;
        public byte m_petSkillLv;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_petSkillId);
            MessageSerializer.Write_Byte(writer, m_petSkillType);
            MessageSerializer.Write_Byte(writer, m_petSkillIsUnlock);
            MessageSerializer.Write_Byte(writer, m_petSkillLv);
            // The result counts only this record's bytes, from the position at entry.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_petSkillId = MessageSerializer.Read_UInt16(reader);
            m_petSkillType = MessageSerializer.Read_Byte(reader);
            m_petSkillIsUnlock = MessageSerializer.Read_Byte(reader);
            m_petSkillLv = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
