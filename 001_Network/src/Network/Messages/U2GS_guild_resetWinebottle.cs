/*
 * Has an empty body. Only the type returned by GetId tells it apart from the other empty requests.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 重置公会酒桶
    /// </summary>
    public class U2GS_guild_resetWinebottle : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_guild_resetWinebottle; 
		
        public U2GS_guild_resetWinebottle()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_guild_resetWinebottle;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		

		    // No fields are written, so this always returns 0.
		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
