/*
 * Writes and reads one goods record with a fixed 18-byte layout: m_uid (8), m_id (4), m_count (4),
 * m_index (1), m_isBind (1). Serialize and Deserialize keep the same field order, so a record
 * written by one reads back equal through the other.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One stack of goods in a container: its unique id, item (or equipment) id, count, slot and whether it is bound.
    /// </summary>
    public class GoodsItem : SerializeAble
    {
        public ulong m_uid;
        public uint m_id;
        public uint m_count;
        public byte m_index;
        public bool m_isBind;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_uid);
            MessageSerializer.Write_UInt32(writer, m_id);
            MessageSerializer.Write_UInt32(writer, m_count);
            MessageSerializer.Write_Byte(writer, m_index);
            MessageSerializer.Write_Boolean(writer, m_isBind);
            // 8 + 4 + 4 + 1 + 1 = 18 for every record, whatever its values.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_uid = MessageSerializer.Read_UInt64(reader);
            m_id = MessageSerializer.Read_UInt32(reader);
            m_count = MessageSerializer.Read_UInt32(reader);
            m_index = MessageSerializer.Read_Byte(reader);
            m_isBind = MessageSerializer.Read_Boolean(reader);
            // Also 18, so a list of n records read through ReadList_GoodsItem takes 2 + 18n bytes.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
