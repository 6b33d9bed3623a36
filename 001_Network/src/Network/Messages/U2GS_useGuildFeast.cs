/*
 * Has an empty body and is identified only by its message type.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 使用公会宴会状态
    /// </summary>
    public class U2GS_useGuildFeast : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_useGuildFeast; 
		
        public U2GS_useGuildFeast()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_useGuildFeast;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		

		    // No fields are written, so this always returns 0.
		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
