/*
 * Wraps a list of guild_technologic_skill entries as the whole body of a message that overrides
 * both Serialize and Deserialize. Each method delegates to a single MessageSerializer list call.
 * Create fills a new instance from a reader.
 */
using System.IO;
using System.Collections.Generic;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 公会科技数据
    /// </summary>
    public class guild_technologic_skill_list : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_guild_technologic_skill_list; 
		
        public List<guild_technologic_skill> m_skillList;
		/// skilllist
	
        public guild_technologic_skill_list()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			guild_technologic_skill_list msg = new guild_technologic_skill_list();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_guild_technologic_skill_list;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
			// m_skillList is null after construction until it is assigned or read. The list helper
			// alone defines how the entries are laid out.
			MessageSerializer.WriteList_guild_technologic_skill(writer, m_skillList);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Assignment replaces m_skillList with the newly read list rather than adding to an
			// existing one.
			m_skillList = MessageSerializer.ReadList_guild_technologic_skill(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
