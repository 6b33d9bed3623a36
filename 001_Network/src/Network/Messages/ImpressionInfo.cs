/*
 * Carries one impression both ways: Serialize writes the uid, the friend id, the minute and the
 * text, and Deserialize reads the same four fields in the same order; each returns the bytes the
 * stream moved by.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One impression a friend left on the role: its id, the friend's id, the minute it was left and its text.
    /// </summary>
    public class ImpressionInfo : SerializeAble
    {
        public ushort m_uid;
        public ulong m_friendID;
        public uint m_time;
        /// <summary>
        /// Starts as an empty string, not null, so Serialize has a string to write even if the text
        /// was never set.
        /// </summary>
        public string m_impression = string.Empty;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_uid);
            MessageSerializer.Write_UInt64(writer, m_friendID);
            MessageSerializer.Write_UInt32(writer, m_time);
            MessageSerializer.Write_String(writer, m_impression);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_uid = MessageSerializer.Read_UInt16(reader);
            m_friendID = MessageSerializer.Read_UInt64(reader);
            m_time = MessageSerializer.Read_UInt32(reader);
            // Replaces the default empty text with the text held in the stream.
            m_impression = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
