/*
 * Decodes a store listing: a 16-bit m_storeType followed by a list of LookInfoItem entries. The
 * store type is read first even though the list field is declared first. Create fills a new
 * instance from a reader.
 */
using System.IO;
using System.Collections.Generic;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// npc商店查看物品
    /// </summary>
    public class GS2U_LookInfoItemListAtNpcStore : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_LookInfoItemListAtNpcStore; 
		
        public List<LookInfoItem> m_item_list;
		/// item_list
	
        public ushort m_storeType;
		/// storeType
	
        public GS2U_LookInfoItemListAtNpcStore()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_LookInfoItemListAtNpcStore msg = new GS2U_LookInfoItemListAtNpcStore();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_LookInfoItemListAtNpcStore;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Reading the list first would treat the store type's bytes as the start of the list
			// and misalign every item.
			m_storeType = MessageSerializer.Read_UInt16(reader);
			// Each element uses the seven-field LookInfoItem layout.
			m_item_list = MessageSerializer.ReadList_LookInfoItem(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
