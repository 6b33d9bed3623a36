/*
 * Carries two unsigned times of the automatic answer, start then interval, written and read in
 * that order through MessageSerializer; each pass returns the bytes it moved.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// When an automatic answer starts and the interval between its answers.
    /// </summary>
    public class RobitAutoAnswerInfo : SerializeAble
    {
        public uint m_startTime;
        /// <summary>
        /// Both times are plain unsigned numbers; this record does no conversion of them.
        /// </summary>
        public uint m_intervalTime;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_startTime);
            MessageSerializer.Write_UInt32(writer, m_intervalTime);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_startTime = MessageSerializer.Read_UInt32(reader);
            m_intervalTime = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
