/*
 * Pairs a skill id with a skill level, both unsigned 32-bit, and round-trips them through a binary
 * stream. It is the element type of the guild_technologic_skill_list message.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 公会科技技能数据
    /// </summary>
    public class guild_technologic_skill : SerializeAble
    {
        
		
        public uint m_skillid;
		/// skillid
	
        public uint m_skillLevel;
		/// skilllevel
	
        public guild_technologic_skill()
		{
			
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            MessageSerializer.Write_UInt32(writer, m_skillid);
            MessageSerializer.Write_UInt32(writer, m_skillLevel);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// The id is read before the level, matching Serialize. Both are uint, so a swap would
			// go unnoticed.
			m_skillid = MessageSerializer.Read_UInt32(reader);
			m_skillLevel = MessageSerializer.Read_UInt32(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
    }
}
