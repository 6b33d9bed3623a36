/*
 * Writes a 64-bit m_npccode, an item id and a quantity, in that order. It overrides only
 * Serialize.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    public class U2GS_BuyItemAtNpcStoreRequest : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_BuyItemAtNpcStoreRequest; 
		
        public ulong m_npccode;
		/// npccode
	
        public ushort m_itemid;
		/// itemid
	
        public ushort m_number;
		/// number
	
        public U2GS_BuyItemAtNpcStoreRequest()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_BuyItemAtNpcStoreRequest;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // The 64-bit code leads. The returned length spans all three writes, measured from the
            // position before this one.
            MessageSerializer.Write_UInt64(writer, m_npccode);
            MessageSerializer.Write_UInt16(writer, m_itemid);
            MessageSerializer.Write_UInt16(writer, m_number);

		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
