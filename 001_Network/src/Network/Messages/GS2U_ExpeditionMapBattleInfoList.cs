/*
 * Decodes battle state for one map in this order: its id, m_selfScore, one guild entry, a list of
 * point entries, and a list of top guild entries. The single self entry and the top list share the
 * ExpeditionGuildBattleInfo layout. They are read by different MessageSerializer calls, one for a
 * lone object and one for a list.
 */
using System.IO;
using System.Collections.Generic;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 返回远征地图战斗信息
    /// </summary>
    public class GS2U_ExpeditionMapBattleInfoList : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_ExpeditionMapBattleInfoList; 
		
        public uint m_mapid;
		/// mapid
	
        public ulong m_selfScore;
		/// selfScore
	
        public ExpeditionGuildBattleInfo m_selfGuildBattleInfo;
		/// selfGuildBattleInfo
	
        public List<ExpeditionPointInfo> m_pointInfoList;
		/// pointinfolist
	
        public List<ExpeditionGuildBattleInfo> m_topGuildInfoList;
		/// topguildinfolist
	
        public GS2U_ExpeditionMapBattleInfoList()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_ExpeditionMapBattleInfoList msg = new GS2U_ExpeditionMapBattleInfoList();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ExpeditionMapBattleInfoList;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			m_mapid = MessageSerializer.Read_UInt32(reader);
			m_selfScore = MessageSerializer.Read_UInt64(reader);
			// This is a single-object read, not a list. The two lists after it begin only once its
			// variable-length name has been consumed.
			m_selfGuildBattleInfo = MessageSerializer.Read_ExpeditionGuildBattleInfo(reader);
			// The point list precedes the top guild list. Swapping these two reads would decode
			// each list with the wrong element layout.
			m_pointInfoList = MessageSerializer.ReadList_ExpeditionPointInfo(reader);
			// This is the last field, so the returned byte count ends after this list.
			m_topGuildInfoList = MessageSerializer.ReadList_ExpeditionGuildBattleInfo(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
