/*
 * Writes a single unsigned 32-bit map id and overrides only Serialize.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 获取远征地图战斗信息
    /// </summary>
    public class U2GS_QueryExpeditionMapBattleInfo : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_QueryExpeditionMapBattleInfo; 
		
        public uint m_mapid;
		/// mapid
	
        public U2GS_QueryExpeditionMapBattleInfo()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_QueryExpeditionMapBattleInfo;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // Has the same one-field layout as the daily reward request, so only the message type
            // distinguishes the two.
            MessageSerializer.Write_UInt32(writer, m_mapid);

		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
