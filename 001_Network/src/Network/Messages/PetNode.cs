/*
 * Carries one pet's record over a binary stream. Serialize writes the ten fields through
 * MessageSerializer, and Deserialize reads them back in the same order. Both end with the skill
 * list, which MessageSerializer's list helpers handle as PetSkillBaseInfo records. Each method
 * returns the bytes it moved the stream, measured from the position at entry.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One of the role's pets: its pet id, name, icon, quality, fighting power, status (2 and up: in use), whether it is unlocked (lit) or special, its rebirths and its skills.
    /// </summary>
    public class PetNode : SerializeAble
    {
        public ushort m_id;
        public string m_name = string.Empty;
        public int m_icon;
        public byte m_quality;
        public int m_battleValue;
        public byte m_status;
        public bool m_isLight;
        public bool m_isSpecial;
        public byte m_reBorn;
        /// <summary>
        /// Unlike the string field, the list has no default, so it is null until Deserialize or the
        /// caller sets it; Serialize passes it as it stands.
        /// </summary>
        public List<PetSkillBaseInfo> m_skills;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_id);
            MessageSerializer.Write_String(writer, m_name);
            MessageSerializer.Write_Int32(writer, m_icon);
            MessageSerializer.Write_Byte(writer, m_quality);
            MessageSerializer.Write_Int32(writer, m_battleValue);
            MessageSerializer.Write_Byte(writer, m_status);
            MessageSerializer.Write_Boolean(writer, m_isLight);
            MessageSerializer.Write_Boolean(writer, m_isSpecial);
            MessageSerializer.Write_Byte(writer, m_reBorn);
            MessageSerializer.WriteList_PetSkillBaseInfo(writer, m_skills);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        /// <summary>
        /// Reads in the exact order Serialize writes, from id through rebirths to skills;
        /// reordering one side without the other makes every later field come from the wrong bytes.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_id = MessageSerializer.Read_UInt16(reader);
            m_name = MessageSerializer.Read_String(reader);
            m_icon = MessageSerializer.Read_Int32(reader);
            m_quality = MessageSerializer.Read_Byte(reader);
            m_battleValue = MessageSerializer.Read_Int32(reader);
            m_status = MessageSerializer.Read_Byte(reader);
            m_isLight = MessageSerializer.Read_Boolean(reader);
            m_isSpecial = MessageSerializer.Read_Boolean(reader);
            m_reBorn = MessageSerializer.Read_Byte(reader);
            // The field is reassigned to the list the helper returns, so a list taken from this
            // record before the call is not the one it holds after.
            m_skills = MessageSerializer.ReadList_PetSkillBaseInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
