/*
 * Pairs a map id with a list of guild battle entries and moves both to and from a binary stream in
 * that fixed order: id first, then list. Serialize and Deserialize mirror each other, and each
 * returns how far the stream position moved.
 */
using System.IO;
using System.Collections.Generic;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 远征终局信息
    /// </summary>
    public class ExpeditionFinalInfo : SerializeAble
    {
        
		
        public uint m_mapid;
		/// mapid
	
        public List<ExpeditionGuildBattleInfo> m_topGuildInfoList;
		/// topguildinfolist
	
        public ExpeditionFinalInfo()
		{
			
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    // The start position is recorded so the method can report its own size. For example, a
		    // start of 40 and an end of 58 returns 18.
		    long oldPos = writer.BaseStream.Position;
		
            MessageSerializer.Write_UInt32(writer, m_mapid);
			// m_topGuildInfoList is null after construction until a caller or Deserialize assigns
			// it.
			MessageSerializer.WriteList_ExpeditionGuildBattleInfo(writer, m_topGuildInfoList);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Reads must follow the write order above. Swapping the id and the list would misplace
			// every byte that follows.
			m_mapid = MessageSerializer.Read_UInt32(reader);
			m_topGuildInfoList = MessageSerializer.ReadList_ExpeditionGuildBattleInfo(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
    }
}
