/*
 * Writes a body that consists of one unsigned 32-bit map id and overrides only Serialize.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 获取远征每日奖励
    /// </summary>
    public class U2GS_GiveMeExpeditionRewardEverDay : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_GiveMeExpeditionRewardEverDay; 
		
        public uint m_mapid;
		/// mapid
	
        public U2GS_GiveMeExpeditionRewardEverDay()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_GiveMeExpeditionRewardEverDay;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // The map id alone forms the body. Serialize returns the bytes this single write adds
            // to the stream.
            MessageSerializer.Write_UInt32(writer, m_mapid);

		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
