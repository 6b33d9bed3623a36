/*
 * Writes and reads one fortress flag's record: Serialize and Deserialize go through
 * MessageSerializer in the same order, index then guild name, and each returns how far it moved
 * the stream.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A flag of the fortress battle and the guild that holds it.
    /// </summary>
    public class PebbleState : SerializeAble
    {
        public byte m_index;
        /// <summary>
        /// Starts empty rather than null, so a record written before any name is set still hands
        /// Write_String a string.
        /// </summary>
        public string m_guildName = string.Empty;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_index);
            MessageSerializer.Write_String(writer, m_guildName);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_index = MessageSerializer.Read_Byte(reader);
            m_guildName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
