/*
 * Carries one map id plus two 16-bit counters, m_onlineNumber and m_queueNumber, and copies them
 * to and from a binary stream. Both methods visit the fields in the same order (id, online, queue)
 * and return the number of bytes the stream advanced.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 单个远征地图信息
    /// </summary>
    public class ExpeditionGlobalMapInfo : SerializeAble
    {
        
		
        public uint m_mapid;
		/// mapid
	
        public ushort m_onlineNumber;
		/// onlinenumber
	
        public ushort m_queueNumber;
		/// queuenumber
	
        public ExpeditionGlobalMapInfo()
		{
			
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            MessageSerializer.Write_UInt32(writer, m_mapid);
            MessageSerializer.Write_UInt16(writer, m_onlineNumber);
            MessageSerializer.Write_UInt16(writer, m_queueNumber);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// The two ushort counters sit next to each other. Swapping these reads would still
			// compile but would silently exchange the online and queue values.
			m_mapid = MessageSerializer.Read_UInt32(reader);
			m_onlineNumber = MessageSerializer.Read_UInt16(reader);
			m_queueNumber = MessageSerializer.Read_UInt16(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
    }
}
