/*
 * Writes and reads one ranking row: the guild name as a UInt16-counted UTF-8 string, then its
 * points as a UInt32, in the same order both ways.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A guild's place in the running fortress battle: its name and points.
    /// </summary>
    public class GuildWarRank : SerializeAble
    {
        public string m_guildName = string.Empty;
        public uint m_integral;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_String(writer, m_guildName);
            MessageSerializer.Write_UInt32(writer, m_integral);
            // 2 + the name's bytes + 4; for the 5-byte name "Alpha" that is 11.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_guildName = MessageSerializer.Read_String(reader);
            m_integral = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
