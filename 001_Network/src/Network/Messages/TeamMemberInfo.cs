using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A member of the player's team: role id and name.
    /// </summary>
    public class TeamMemberInfo : SerializeAble
    {
        public ulong m_playerID;
        public string m_name = string.Empty;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_playerID);
            MessageSerializer.Write_String(writer, m_name);
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_playerID = MessageSerializer.Read_UInt64(reader);
            m_name = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
