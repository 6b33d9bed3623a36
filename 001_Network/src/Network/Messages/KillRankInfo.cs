/*
 * Writes and reads one ranking row: m_sortNumber and m_killNumber as UInt32 values, then
 * m_playerName as a UInt16-counted UTF-8 string, in the same order both ways.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One row of the battlefield kill ranking: the player's place, kill count and name.
    /// </summary>
    public class KillRankInfo : SerializeAble
    {
        public uint m_sortNumber;
        public uint m_killNumber;
        public string m_playerName = string.Empty;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_sortNumber);
            MessageSerializer.Write_UInt32(writer, m_killNumber);
            MessageSerializer.Write_String(writer, m_playerName);
            // 4 + 4 + 2 + the name's UTF-8 byte count. A name of 3 ASCII letters gives 13 bytes; a
            // name of 3 characters that each take 3 bytes in UTF-8 gives 19.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_sortNumber = MessageSerializer.Read_UInt32(reader);
            m_killNumber = MessageSerializer.Read_UInt32(reader);
            m_playerName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
