/*
 * Writes and reads one daily counter as three unsigned numbers in the order type, id, value,
 * through MessageSerializer; each pass returns the bytes it moved.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One daily counter of the role: its category, its id within the category and its current value.
    /// </summary>
    public class PlayerDailyCount : SerializeAble
    {
        public uint m_dailyType;
        /// <summary>
        /// This id counts within its category, so type and id together name one counter.
        /// </summary>
        public uint m_dailyID;
        /// <summary>
        /// Unsigned, so a count can't go below zero.
        /// </summary>
        public uint m_dailyValue;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_dailyType);
            MessageSerializer.Write_UInt32(writer, m_dailyID);
            MessageSerializer.Write_UInt32(writer, m_dailyValue);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_dailyType = MessageSerializer.Read_UInt32(reader);
            m_dailyID = MessageSerializer.Read_UInt32(reader);
            m_dailyValue = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
