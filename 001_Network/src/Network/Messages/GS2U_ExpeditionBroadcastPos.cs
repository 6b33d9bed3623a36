/*
 * Decodes a position notice with four fields: a 16-bit type, the broadcaster's name and two
 * single-precision coordinates. Only reading is implemented. Create turns a reader, positioned at
 * this message's fields, into a filled instance typed as BaseMessage.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 广播坐标
    /// </summary>
    public class GS2U_ExpeditionBroadcastPos : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_ExpeditionBroadcastPos; 
		
        public ushort m_type;
		/// type
	
		public string m_broadcasterName = string.Empty;
		/// broadcastername
	
        public float m_x;
		/// x
	
        public float m_y;
		/// y
	
        public GS2U_ExpeditionBroadcastPos()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_ExpeditionBroadcastPos msg = new GS2U_ExpeditionBroadcastPos();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ExpeditionBroadcastPos;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// The read order is type, name, x, y. The variable-length name comes before the
			// floats, so misreading it would corrupt both coordinates.
			m_type = MessageSerializer.Read_UInt16(reader);
			m_broadcasterName = MessageSerializer.Read_String(reader);
			m_x = MessageSerializer.Read_Single(reader);
			m_y = MessageSerializer.Read_Single(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
