/*
 * Carries one point entry both ways: Serialize writes the kind, the count and the points, and
 * Deserialize reads them back in that same order; each returns how far the stream's position
 * moved.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Points of one kind in a guild's fortress battle result: the kind, how many and the points each.
    /// </summary>
    public class GuildWarInfoIntegral : SerializeAble
    {
        public byte m_type;
        public uint m_number;
        public uint m_integral;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Deserialize reads the fields in this exact order, so reordering these writes would
            // break the round trip.
            MessageSerializer.Write_Byte(writer, m_type);
            MessageSerializer.Write_UInt32(writer, m_number);
            MessageSerializer.Write_UInt32(writer, m_integral);
            // The byte count is the stream position after minus before, so the stream must report
            // its position.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_number = MessageSerializer.Read_UInt32(reader);
            m_integral = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
