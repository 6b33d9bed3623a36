/*
 * Has no fields. It overrides GetId and an empty Serialize, so only its message type identifies
 * it.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 获取远征终局信息
    /// </summary>
    public class U2GS_QueryExpeditionFinalInfo : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_QueryExpeditionFinalInfo; 
		
        public U2GS_QueryExpeditionFinalInfo()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_QueryExpeditionFinalInfo;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		

		    // Nothing is written between the two position reads, so this always returns 0. For
		    // example, a start of 12 and an end of 12 gives 0.
		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
