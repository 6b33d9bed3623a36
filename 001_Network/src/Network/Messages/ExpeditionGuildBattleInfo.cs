/*
 * Describes one guild as an id, a name and a score, and round-trips them through a binary stream
 * in that order. Other messages here use it as list elements and as a single self entry.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 战斗公会信息
    /// </summary>
    public class ExpeditionGuildBattleInfo : SerializeAble
    {
        
		
        public ulong m_guildID;
		/// guildid
	
		public string m_guildName = string.Empty;
		/// guildname
	
        public ulong m_guildScore;
		/// guildScore
	
        public ExpeditionGuildBattleInfo()
		{
			
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            MessageSerializer.Write_UInt64(writer, m_guildID);
			// m_guildName starts as string.Empty, not null, so a freshly built entry writes an
			// empty name.
			MessageSerializer.Write_String(writer, m_guildName);
            MessageSerializer.Write_UInt64(writer, m_guildScore);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Mirrors Serialize. The name sits between the two ulongs, so the score is read only
			// after the name's bytes.
			m_guildID = MessageSerializer.Read_UInt64(reader);
			m_guildName = MessageSerializer.Read_String(reader);
			m_guildScore = MessageSerializer.Read_UInt64(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
    }
}
