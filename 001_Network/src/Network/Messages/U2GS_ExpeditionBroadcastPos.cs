/*
 * Writes a body made of a single 16-bit m_type and overrides only Serialize. Unlike the GS2U
 * broadcast message, it carries no name or coordinates.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 发广播坐标
    /// </summary>
    public class U2GS_ExpeditionBroadcastPos : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_ExpeditionBroadcastPos; 
		
        public ushort m_type;
		/// type
	
        public U2GS_ExpeditionBroadcastPos()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ExpeditionBroadcastPos;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // This is the only field written, so the returned size is whatever Write_UInt16 adds.
            MessageSerializer.Write_UInt16(writer, m_type);

		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
