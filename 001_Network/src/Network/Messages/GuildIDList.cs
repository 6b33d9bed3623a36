/*
 * Writes and reads one guild entry: the UInt64 id, then the name as a UInt16 byte count and its
 * UTF-8 bytes. Both methods use the same order.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A guild of the player's battle group.
    /// </summary>
    public class GuildIDList : SerializeAble
    {
        public ulong m_guildID;
        public string m_guildName = string.Empty;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);
            MessageSerializer.Write_String(writer, m_guildName);
            // 8 + 2 + the name's byte count. A null name is written as empty, which gives 10.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_guildName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
