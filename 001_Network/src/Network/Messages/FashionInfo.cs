using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One of the role's fashions: its id and the seconds it has left (0 or less: expired; -1: to renew).
    /// </summary>
    public class FashionInfo : SerializeAble
    {
        public uint m_fashionID;
        public int m_time;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_fashionID);
            MessageSerializer.Write_Int32(writer, m_time);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_fashionID = MessageSerializer.Read_UInt32(reader);
            m_time = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
