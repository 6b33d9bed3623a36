/*
 * Decodes m_selfTotalScore followed by a list of ExpeditionFinalInfo entries. Each entry carries
 * its own list of guild battle entries, so one read walks two nested list levels. Only Deserialize
 * is overridden, and Create is the factory.
 */
using System.IO;
using System.Collections.Generic;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 返回远征终局信息
    /// </summary>
    public class GS2U_ExpeditionFinalInfo : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_ExpeditionFinalInfo; 
		
        public ulong m_selfTotalScore;
		/// selftotalscore
	
        public List<ExpeditionFinalInfo> m_finalInfoList;
		/// finalinfolist
	
        public GS2U_ExpeditionFinalInfo()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			// Create builds the message and delegates to Deserialize. m_finalInfoList stays null
			// until that read assigns it.
			GS2U_ExpeditionFinalInfo msg = new GS2U_ExpeditionFinalInfo();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ExpeditionFinalInfo;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// The score is read before the list, so the list helper starts right after it.
			m_selfTotalScore = MessageSerializer.Read_UInt64(reader);
			m_finalInfoList = MessageSerializer.ReadList_ExpeditionFinalInfo(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
