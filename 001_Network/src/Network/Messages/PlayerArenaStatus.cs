/*
 * Carries one player's arena rank as a single unsigned number, written and read through
 * MessageSerializer; each method returns the bytes it moved the stream.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A player's place in the arena (1 is the top).
    /// </summary>
    public class PlayerArenaStatus : SerializeAble
    {
        /// <summary>
        /// Unsigned, so a rank can't be negative.
        /// </summary>
        public uint m_arenaRank;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_arenaRank);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_arenaRank = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
