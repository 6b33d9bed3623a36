/*
 * Decodes a message that carries a single unsigned 32-bit map id. Create fills a new instance
 * through Deserialize.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    public class GS2U_ExpeditionQuenenState : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_ExpeditionQuenenState; 
		
        public uint m_mapid;
		/// mapid
	
        public GS2U_ExpeditionQuenenState()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_ExpeditionQuenenState msg = new GS2U_ExpeditionQuenenState();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ExpeditionQuenenState;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// With only one field, the returned count is just the bytes Read_UInt32 consumed.
			m_mapid = MessageSerializer.Read_UInt32(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
