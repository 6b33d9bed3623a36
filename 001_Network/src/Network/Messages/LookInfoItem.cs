/*
 * Describes one store entry with seven fields of mixed widths: item id, sort id, a type byte, a
 * value, a quality byte, a use level and a signed quota. Serialize and Deserialize handle them in
 * the same order. A list of these forms the body of the NPC store listing message, after its store
 * type.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    public class LookInfoItem : SerializeAble
    {
        
		
        public ushort m_itemid;
		/// itemid
	
        public uint m_sortid;
		/// sortid
	
        public byte m_type;
		/// 装备(1),符石(2),道具(3),技能书(4),宝石(5),雕纹(6),晶核(7),宠物特性(8),材料(9),坐骑技能书(10),小晶核(11),任务道具(12),地图列表(13),残卷(14),记忆点(15),传送点(16),交易券(17),元素碎片(18),礼包(19),装备积分券(20),宠物园子入场券(21),伙伴加速券(22),升级/建屋加速券(23),稀有宝石包裹券(24)
	
        public uint m_value;
		/// value
	
        public byte m_quality;
		/// quality
	
        public ushort m_useLevel;
		/// uselevel
	
        public int m_quotaNumber;
		/// 可购买数量
	
        public LookInfoItem()
		{
			
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            MessageSerializer.Write_UInt16(writer, m_itemid);
            MessageSerializer.Write_UInt32(writer, m_sortid);
            // m_type is a single byte, so every value it takes must stay within 0 to 255.
            MessageSerializer.Write_Byte(writer, m_type);
            MessageSerializer.Write_UInt32(writer, m_value);
            MessageSerializer.Write_Byte(writer, m_quality);
            MessageSerializer.Write_UInt16(writer, m_useLevel);
            // The quota is the only signed field, so a negative count round-trips unchanged.
            MessageSerializer.Write_Int32(writer, m_quotaNumber);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Each read must match the write above one for one. For example, swapping m_sortid and
			// m_value would compile, since both are uint, and would silently exchange them.
			m_itemid = MessageSerializer.Read_UInt16(reader);
			m_sortid = MessageSerializer.Read_UInt32(reader);
			m_type = MessageSerializer.Read_Byte(reader);
			m_value = MessageSerializer.Read_UInt32(reader);
			m_quality = MessageSerializer.Read_Byte(reader);
			m_useLevel = MessageSerializer.Read_UInt16(reader);
			m_quotaNumber = MessageSerializer.Read_Int32(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
    }
}
