/*
 * Decodes two unsigned 32-bit values, m_wineIndex then m_drinkIndex. It exposes Create so the
 * message can be built straight from a reader.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 喝酒回复
    /// </summary>
    public class GS2U_drinkWineAck : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_drinkWineAck; 
		
        public uint m_wineIndex;
		/// wineindex
	
        public uint m_drinkIndex;
		/// drinkindex
	
        public GS2U_drinkWineAck()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_drinkWineAck msg = new GS2U_drinkWineAck();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_drinkWineAck;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Both fields have the same type. Swapping these reads would compile and run but would
			// exchange the two indices.
			m_wineIndex = MessageSerializer.Read_UInt32(reader);
			m_drinkIndex = MessageSerializer.Read_UInt32(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
