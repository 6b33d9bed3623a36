/*
 * Decodes a body that is nothing but one list of ExpeditionMapInfo entries, each with six fields.
 * The value Deserialize returns is therefore the size of that list alone.
 */
using System.IO;
using System.Collections.Generic;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 返回远征地图信息
    /// </summary>
    public class GS2U_ExpeditionMapInfoList : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_ExpeditionMapInfoList; 
		
        public List<ExpeditionMapInfo> m_mapInfoList;
		/// mapinfolist
	
        public GS2U_ExpeditionMapInfoList()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			// m_mapInfoList stays null from the constructor until this Deserialize call assigns
			// it.
			GS2U_ExpeditionMapInfoList msg = new GS2U_ExpeditionMapInfoList();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ExpeditionMapInfoList;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;

			m_mapInfoList = MessageSerializer.ReadList_ExpeditionMapInfo(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
