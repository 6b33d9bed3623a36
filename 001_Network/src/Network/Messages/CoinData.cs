/*
 * Holds an amount of one kind of money and moves it both ways: first the kind, as one byte, then
 * the amount. Serialize and Deserialize use the same order.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// An amount of one kind of money (a WealthType value).
    /// </summary>
    public class CoinData : SerializeAble
    {
        /// <summary>
        /// Stored as a byte, so it can hold only kind numbers from 0 to 255.
        /// </summary>
        public byte m_coinType;
        public uint m_value;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_coinType);
            MessageSerializer.Write_UInt32(writer, m_value);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_coinType = MessageSerializer.Read_Byte(reader);
            m_value = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
