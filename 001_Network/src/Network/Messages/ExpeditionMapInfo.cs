/*
 * Packs per-map state into six fields: map id, a guild id and name, online and queue counts, and
 * the byte m_isGetReward. Serialize and Deserialize handle these in one fixed order. Each method
 * reports the bytes it produced or consumed as the change in stream position.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 单个地图的信息
    /// </summary>
    public class ExpeditionMapInfo : SerializeAble
    {
        
		
        public uint m_mapid;
		/// mapid
	
        public ulong m_guildID;
		/// guildID
	
		public string m_guildName = string.Empty;
		/// guildName
	
        public ushort m_onlineNumber;
		/// onlinenumber
	
        public ushort m_queueNumber;
		/// queuenumber
	
        public byte m_isGetReward;
		/// IsGetReward
	
        public ExpeditionMapInfo()
		{
			
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            MessageSerializer.Write_UInt32(writer, m_mapid);
            MessageSerializer.Write_UInt64(writer, m_guildID);
			MessageSerializer.Write_String(writer, m_guildName);
            MessageSerializer.Write_UInt16(writer, m_onlineNumber);
            MessageSerializer.Write_UInt16(writer, m_queueNumber);
            // m_isGetReward is a raw byte, not a bool, so any value from 0 to 255 passes through
            // unchanged.
            MessageSerializer.Write_Byte(writer, m_isGetReward);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// These six reads follow the Serialize order exactly. The string sits between the
			// guild id and the counters, so a mismatch there would shift every field after it.
			m_mapid = MessageSerializer.Read_UInt32(reader);
			m_guildID = MessageSerializer.Read_UInt64(reader);
			m_guildName = MessageSerializer.Read_String(reader);
			m_onlineNumber = MessageSerializer.Read_UInt16(reader);
			m_queueNumber = MessageSerializer.Read_UInt16(reader);
			m_isGetReward = MessageSerializer.Read_Byte(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
    }
}
