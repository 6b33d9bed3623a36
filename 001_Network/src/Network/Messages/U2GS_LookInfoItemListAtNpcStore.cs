/*
 * Writes one 64-bit m_npccode and overrides only Serialize. It uses the same width as the code the
 * NPC store purchase request writes first.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 请求npc商店查看物品
    /// </summary>
    public class U2GS_LookInfoItemListAtNpcStore : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_LookInfoItemListAtNpcStore; 
		
        public ulong m_npccode;
		/// npccode
	
        public U2GS_LookInfoItemListAtNpcStore()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_LookInfoItemListAtNpcStore;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // This is the only write, so the return value is the position difference around it.
            MessageSerializer.Write_UInt64(writer, m_npccode);

		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
