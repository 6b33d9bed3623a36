/*
 * Has no body fields. GetId supplies its message type and Serialize writes nothing.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 获取远征地图信息
    /// </summary>
    public class U2GS_QueryExpeditionMapInfo : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_QueryExpeditionMapInfo; 
		
        public U2GS_QueryExpeditionMapInfo()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_QueryExpeditionMapInfo;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		

		    // Returns 0 because the stream position does not move between the two reads.
		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
