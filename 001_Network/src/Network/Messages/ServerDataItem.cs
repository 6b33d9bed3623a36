/*
 * Carries one id-value pair the server keeps for the role, written and read through
 * MessageSerializer in that order. Each pass returns the bytes it moved the stream.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One of the values the server keeps for the role, by its id.
    /// </summary>
    public class ServerDataItem : SerializeAble
    {
        /// <summary>
        /// The id is a ushort and the value a uint, so each must pass through matching helpers:
        /// Write_UInt16 with Read_UInt16, and Write_UInt32 with Read_UInt32.
        /// </summary>
        public ushort m_id;
        public uint m_value;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_id);
            MessageSerializer.Write_UInt32(writer, m_value);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_id = MessageSerializer.Read_UInt16(reader);
            m_value = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
