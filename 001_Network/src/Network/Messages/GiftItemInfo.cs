/*
 * Holds an item id and a count as two 16-bit fields and round-trips them through a binary stream
 * in that order. Each method returns the change in stream position.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 单个礼包物品信息
    /// </summary>
    public class GiftItemInfo : SerializeAble
    {
        
		
        public ushort m_itemid;
		/// itemid
	
        public ushort m_number;
		///数量=0,则不限制数量
	
        public GiftItemInfo()
		{
			
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            MessageSerializer.Write_UInt16(writer, m_itemid);
            // m_number is a ushort, so the count ranges from 0 to 65535 and is written like any
            // other value.
            MessageSerializer.Write_UInt16(writer, m_number);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Mirrors Serialize: the id first, then the count.
			m_itemid = MessageSerializer.Read_UInt16(reader);
			m_number = MessageSerializer.Read_UInt16(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
    }
}
