/*
 * Moves one sweep drop both ways, writing and reading the id, count, bind flag, quality and unique
 * id in that order. Each method returns how many bytes it covered, measured from the stream's
 * position.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// An item dropped in a dungeon sweep: its id, count, bind flag, quality and unique id.
    /// </summary>
    public class CopyMapDropItem : SerializeAble
    {
        public uint m_itemID;
        public uint m_number;
        public bool m_isBind;
        public byte m_quality;
        public ulong m_itemUID;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_itemID);
            MessageSerializer.Write_UInt32(writer, m_number);
            MessageSerializer.Write_Boolean(writer, m_isBind);
            MessageSerializer.Write_Byte(writer, m_quality);
            MessageSerializer.Write_UInt64(writer, m_itemUID);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_itemID = MessageSerializer.Read_UInt32(reader);
            m_number = MessageSerializer.Read_UInt32(reader);
            // The flag and the quality sit between the count and the unique id; reading them in
            // any other order puts m_itemUID onto the wrong bytes.
            m_isBind = MessageSerializer.Read_Boolean(reader);
            m_quality = MessageSerializer.Read_Byte(reader);
            m_itemUID = MessageSerializer.Read_UInt64(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
