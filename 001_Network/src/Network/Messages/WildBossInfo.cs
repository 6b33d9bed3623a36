/*
 * Writes and reads one map's boss record as two UInt32 fields through MessageSerializer, map id
 * first, then refresh time; each method returns how many bytes it moved, from the stream's
 * position before and after.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A world boss of one map and the time it comes back.
    /// </summary>
    public class WildBossInfo : SerializeAble
    {
        public uint m_mapID;
        public uint m_refreshTime;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_mapID);
            MessageSerializer.Write_UInt32(writer, m_refreshTime);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // Fields are read in the order Serialize writes them; swapping them would misread
            // both.
            m_mapID = MessageSerializer.Read_UInt32(reader);
            m_refreshTime = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
