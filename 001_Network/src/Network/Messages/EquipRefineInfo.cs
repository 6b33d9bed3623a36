/*
 * Pairs an equipment slot with its refine level and moves both as single bytes, slot first, in the
 * same order for writing and reading.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The refine level of one equipment slot (0 to 7).
    /// </summary>
    public class EquipRefineInfo : SerializeAble
    {
        /// <summary>
        /// The slot this level belongs to. It comes first on the wire, so both methods write and
        /// read it before m_level.
        /// </summary>
        public byte m_type;
        public byte m_level;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_type);
            MessageSerializer.Write_Byte(writer, m_level);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
