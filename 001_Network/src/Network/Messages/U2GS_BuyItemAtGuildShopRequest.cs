/*
 * Writes an item id and a quantity, both 16-bit, and overrides only Serialize.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 工会商店购买
    /// </summary>
    public class U2GS_BuyItemAtGuildShopRequest : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_BuyItemAtGuildShopRequest; 
		
        public ushort m_itemid;
		/// itemid
	
        public ushort m_number;
		/// number
	
        public U2GS_BuyItemAtGuildShopRequest()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_BuyItemAtGuildShopRequest;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // Item id goes first, then quantity. Both are ushort, so an out-of-order write would
            // still compile.
            MessageSerializer.Write_UInt16(writer, m_itemid);
            MessageSerializer.Write_UInt16(writer, m_number);

		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
