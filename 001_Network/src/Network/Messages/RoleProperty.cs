/*
 * Writes and reads one role property as its attribute id, a 64-bit number and a text. All three
 * always go in that order, so each property carries both forms, and the attribute tells which one
 * is meant.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One property of the role: a RolebaseAttribute, and its number or its text.
    /// </summary>
    public class RoleProperty : SerializeAble
    {
        /// <summary>
        /// Holds a RolebaseAttribute's value; the enum's underlying type is also ushort, so a cast
        /// between them keeps the number.
        /// </summary>
        public ushort m_attribute;
        public long m_value;
        public string m_text = string.Empty;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_attribute);
            MessageSerializer.Write_Int64(writer, m_value);
            MessageSerializer.Write_String(writer, m_text);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_attribute = MessageSerializer.Read_UInt16(reader);
            m_value = MessageSerializer.Read_Int64(reader);
            m_text = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
