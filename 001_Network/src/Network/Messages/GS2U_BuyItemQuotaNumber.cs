/*
 * Decodes an item id and a signed 32-bit quota count. It overrides Deserialize but not Serialize.
 * Create builds an empty instance, fills it from the reader and returns it as a BaseMessage.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 商店商品购买次数
    /// </summary>
    public class GS2U_BuyItemQuotaNumber : BaseMessage
    {
        
		/// <summary>
		/// ID equals the value GetId returns, so code can refer to this message type without an
		/// instance.
		/// </summary>
		public const MessageType ID = MessageType.MSG_GS2U_BuyItemQuotaNumber; 
		
        public ushort m_itemid;
		/// itemid
	
        public int m_quotaNumber;
		/// quotanumber
	
        public GS2U_BuyItemQuotaNumber()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_BuyItemQuotaNumber msg = new GS2U_BuyItemQuotaNumber();
            // Create discards the byte count that Deserialize returns and keeps only the filled
            // object.
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_BuyItemQuotaNumber;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			m_itemid = MessageSerializer.Read_UInt16(reader);
			// The quota is a signed int, unlike the unsigned item id, so negative values survive
			// decoding.
			m_quotaNumber = MessageSerializer.Read_Int32(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
