/*
 * Decodes an unsigned 32-bit m_leftSeconds followed by a list of per-map summaries, each with an
 * id, an online count and a queue count. Only Deserialize is overridden, so instances are filled
 * by reading, through Create or Deserialize.
 */
using System.IO;
using System.Collections.Generic;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 返回远征地图总体信息
    /// </summary>
    public class GS2U_ExpeditionGlobalMapInfoList : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_ExpeditionGlobalMapInfoList; 
		
        public uint m_leftSeconds;
		/// leftSeconds
	
        public List<ExpeditionGlobalMapInfo> m_mapInfoList;
		/// mapinfolist
	
        public GS2U_ExpeditionGlobalMapInfoList()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_ExpeditionGlobalMapInfoList msg = new GS2U_ExpeditionGlobalMapInfoList();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ExpeditionGlobalMapInfoList;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// The counter comes first. The list read depends on the reader sitting exactly past
			// it.
			m_leftSeconds = MessageSerializer.Read_UInt32(reader);
			m_mapInfoList = MessageSerializer.ReadList_ExpeditionGlobalMapInfo(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
