/*
 * Records one map point as a 16-bit index, a guild id and a guild name. These three fields move to
 * and from a binary stream in that order. The map battle reply reads a list of these.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 地图占领信息
    /// </summary>
    public class ExpeditionPointInfo : SerializeAble
    {
        
		
        public ushort m_pointIndex;
		/// pointIndex
	
        public ulong m_guildID;
		/// guildid
	
		public string m_guildName = string.Empty;
		/// guildname
	
        public ExpeditionPointInfo()
		{
			
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            MessageSerializer.Write_UInt16(writer, m_pointIndex);
            MessageSerializer.Write_UInt64(writer, m_guildID);
			MessageSerializer.Write_String(writer, m_guildName);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Must mirror Serialize: index, then guild id, then name. Reordering would misassign
			// every field.
			m_pointIndex = MessageSerializer.Read_UInt16(reader);
			m_guildID = MessageSerializer.Read_UInt64(reader);
			m_guildName = MessageSerializer.Read_String(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
    }
}
