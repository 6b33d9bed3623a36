/*
 * Writes and reads one ranking row through MessageSerializer: place, name and value, in that order
 * both ways. Each pass returns the bytes it moved.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One row of a ranking: its place, the name and the ranked value.
    /// </summary>
    public class RankInfo : SerializeAble
    {
        /// <summary>
        /// Nothing here sorts rows by this place; it is kept as it arrives.
        /// </summary>
        public uint m_rankSort;
        public string m_name = string.Empty;
        public uint m_rankValue1;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_rankSort);
            MessageSerializer.Write_String(writer, m_name);
            MessageSerializer.Write_UInt32(writer, m_rankValue1);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_rankSort = MessageSerializer.Read_UInt32(reader);
            // The name sits between the two numbers, so the value is read only after the whole
            // string has been taken.
            m_name = MessageSerializer.Read_String(reader);
            m_rankValue1 = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
