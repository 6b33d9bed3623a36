/*
 * Writes and reads one battle group entry: a byte each for m_stage and m_group, then four
 * length-prefixed UTF-8 strings in the order m_guildName1, m_guildName2, m_guildName3,
 * m_winguildName. Serialize and Deserialize must keep that order. The strings carry no names on
 * the wire, so a swap would put one guild's name in another's field.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One fortress battle group: its stage (1 the groups, 2 the final), its group, the guilds and the winner.
    /// </summary>
    public class GuildWar : SerializeAble
    {
        public byte m_stage;
        public byte m_group;
        public string m_guildName1 = string.Empty;
        public string m_guildName2 = string.Empty;
        public string m_guildName3 = string.Empty;
        public string m_winguildName = string.Empty;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_stage);
            MessageSerializer.Write_Byte(writer, m_group);
            MessageSerializer.Write_String(writer, m_guildName1);
            MessageSerializer.Write_String(writer, m_guildName2);
            MessageSerializer.Write_String(writer, m_guildName3);
            MessageSerializer.Write_String(writer, m_winguildName);
            // With all four names empty the record is 1 + 1 + 4 × 2 = 10 bytes.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_stage = MessageSerializer.Read_Byte(reader);
            m_group = MessageSerializer.Read_Byte(reader);
            m_guildName1 = MessageSerializer.Read_String(reader);
            m_guildName2 = MessageSerializer.Read_String(reader);
            m_guildName3 = MessageSerializer.Read_String(reader);
            m_winguildName = MessageSerializer.Read_String(reader);
            // A name sent empty reads back as an empty string, not null.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
