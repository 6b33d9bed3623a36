using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One guild's bid for the fortress: the guild and the money it bid (an id of 0 is an empty slot).
    /// </summary>
    public class BiddingGuild : SerializeAble
    {
        public ulong m_guildID;
        public string m_guildName = string.Empty;
        public uint m_biddingMoney;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);
            MessageSerializer.Write_String(writer, m_guildName);
            MessageSerializer.Write_UInt32(writer, m_biddingMoney);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_guildName = MessageSerializer.Read_String(reader);
            m_biddingMoney = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
