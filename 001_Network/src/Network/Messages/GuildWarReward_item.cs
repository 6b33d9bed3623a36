/*
 * Writes and reads one item reward as two UInt32 values, m_itemID then m_itemNumber, in the same
 * order both ways.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// An item reward of the fortress battle.
    /// </summary>
    public class GuildWarReward_item : SerializeAble
    {
        public uint m_itemID;
        public uint m_itemNumber;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_itemID);
            MessageSerializer.Write_UInt32(writer, m_itemNumber);
            // Always 8 bytes. Both fields have the same type, so swapping their order would still
            // read without error but would mix up the id and the count.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_itemID = MessageSerializer.Read_UInt32(reader);
            m_itemNumber = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
