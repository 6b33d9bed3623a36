/*
 * Holds seven unsigned 32-bit counters and indices about guild wine bottles, written and read in
 * one fixed order by Serialize and Deserialize. Create builds an instance from a reader, and GetId
 * reports the constant ID. Because every field has the same type, the compiler cannot catch an
 * order mismatch between the two methods.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 公会酿酒相关数值
    /// </summary>
    public class guild_winebottle_info : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_guild_winebottle_info; 
		
        public uint m_openWinebottleNumber;
		/// openwinebottlenumber
	
        public uint m_resetMoneyType;
		/// resetmoneytype
	
        public uint m_resetMoney;
		/// resetmoney
	
        public uint m_currentBottleIndex;
		/// currentbottleindex
	
        public uint m_currentDrinkIndex;
		/// currentdrinkindex
	
        public uint m_remainWineBottleNumber;
		/// remainwinebottlenumber
	
        public uint m_remainBenifitNumber;
		/// remainbenifitnumber
	
        public guild_winebottle_info()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			guild_winebottle_info msg = new guild_winebottle_info();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_guild_winebottle_info;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // The write order is: open count, reset money type, reset money, bottle index, drink
            // index, remaining bottles, remaining benefit. Deserialize must read in exactly this
            // sequence.
            MessageSerializer.Write_UInt32(writer, m_openWinebottleNumber);
            MessageSerializer.Write_UInt32(writer, m_resetMoneyType);
            MessageSerializer.Write_UInt32(writer, m_resetMoney);
            MessageSerializer.Write_UInt32(writer, m_currentBottleIndex);
            MessageSerializer.Write_UInt32(writer, m_currentDrinkIndex);
            MessageSerializer.Write_UInt32(writer, m_remainWineBottleNumber);
            MessageSerializer.Write_UInt32(writer, m_remainBenifitNumber);

		    return (int)(writer.BaseStream.Position - oldPos);
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// Must follow the write order above exactly. For example, moving m_resetMoney before
			// m_resetMoneyType would store each value in the other field without any error being
			// raised.
			m_openWinebottleNumber = MessageSerializer.Read_UInt32(reader);
			m_resetMoneyType = MessageSerializer.Read_UInt32(reader);
			m_resetMoney = MessageSerializer.Read_UInt32(reader);
			m_currentBottleIndex = MessageSerializer.Read_UInt32(reader);
			m_currentDrinkIndex = MessageSerializer.Read_UInt32(reader);
			m_remainWineBottleNumber = MessageSerializer.Read_UInt32(reader);
			m_remainBenifitNumber = MessageSerializer.Read_UInt32(reader);

		    // Returns the bytes the seven reads consumed, measured as the difference between the
		    // end and start positions.
		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
