/*
 * Writes and reads one coin reward as a byte for m_cointype and a UInt32 for m_number, in that
 * order both ways.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A money reward of the fortress battle (coin types 1 and 2 are shown).
    /// </summary>
    public class GuildWarReward_coin : SerializeAble
    {
        public byte m_cointype;
        public uint m_number;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_cointype);
            MessageSerializer.Write_UInt32(writer, m_number);
            // Always 1 + 4 = 5 bytes, so a list of n rewards read by ReadList_GuildWarReward_coin
            // takes 2 + 5n.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_cointype = MessageSerializer.Read_Byte(reader);
            m_number = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
