/*
 * Writes and reads one guild result: its name string, the UInt32 total m_all_integral, then an
 * Int16-counted list of GuildWarInfoIntegral records. The list goes out through
 * WriteList_GuildWarInfoIntegral and comes back through ReadList_GuildWarInfoIntegral, and each
 * record uses its own Serialize and Deserialize.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A guild's fortress battle result: its name, its total points and the points by kind.
    /// </summary>
    public class GuildWarInfo : SerializeAble
    {
        public string m_guildName = string.Empty;
        public uint m_all_integral;
        /// <summary>
        /// A null or empty list is written as count 0 and reads back as null, so an empty list does
        /// not survive a round trip as empty.
        /// </summary>
        public List<GuildWarInfoIntegral> m_integrals;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_String(writer, m_guildName);
            MessageSerializer.Write_UInt32(writer, m_all_integral);
            MessageSerializer.WriteList_GuildWarInfoIntegral(writer, m_integrals);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_guildName = MessageSerializer.Read_String(reader);
            m_all_integral = MessageSerializer.Read_UInt32(reader);
            m_integrals = MessageSerializer.ReadList_GuildWarInfoIntegral(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
