/*
 * Holds three unsigned 32-bit values, m_monsterID, m_maxCallNumber and m_lastCallNumber, which it
 * both writes and reads in the same order. Unlike most messages here, it overrides Serialize,
 * Deserialize and Create, so it can be built from a reader or written to a stream.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 公会怪物可召唤数量
    /// </summary>
    public class guild_monster_info : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_guild_monster_info; 
		
        public uint m_monsterID;
		/// monsterID
	
        public uint m_maxCallNumber;
		/// maxcallnumber
	
        public uint m_lastCallNumber;
		/// lastcallnumber
	
        public guild_monster_info()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			guild_monster_info msg = new guild_monster_info();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_guild_monster_info;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // The write order must match the reads below. All three fields are uint, so a swap
            // would compile and silently exchange values.
            MessageSerializer.Write_UInt32(writer, m_monsterID);
            MessageSerializer.Write_UInt32(writer, m_maxCallNumber);
            MessageSerializer.Write_UInt32(writer, m_lastCallNumber);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Mirrors Serialize one for one: monster id, max count, last count.
			m_monsterID = MessageSerializer.Read_UInt32(reader);
			m_maxCallNumber = MessageSerializer.Read_UInt32(reader);
			m_lastCallNumber = MessageSerializer.Read_UInt32(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
