/*
 * Decodes five fields in order: two single bytes, a 64-bit id, a name and a 64-bit
 * m_impeacheLeftTime. Only deserialization is implemented. Create is how an instance is produced
 * from a stream.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// GS2U的初次判定信息
    /// </summary>
    public class GS2U_ImpeachInfo : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_GS2U_ImpeachInfo; 
		
        public byte m_canImpeach;
		/// canimpeach
	
        public byte m_supportNumber;
		/// supportnumber
	
        public ulong m_impeacherID;
		/// impeacherid
	
		public string m_impeacherName = string.Empty;
		/// impeachername
	
        public ulong m_impeacheLeftTime;
		/// restime
	
        public GS2U_ImpeachInfo()
		{
			
		}

        public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_ImpeachInfo msg = new GS2U_ImpeachInfo();
            msg.Deserialize(s);
			return msg;
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ImpeachInfo;
		}

		public override int Deserialize(System.IO.BinaryReader reader)
		{
		    long oldPos = reader.BaseStream.Position;
		
			// m_canImpeach is kept as a raw byte, not a bool, so the value is kept exactly as
			// received.
			m_canImpeach = MessageSerializer.Read_Byte(reader);
			// m_supportNumber is a byte, so it ranges from 0 to 255.
			m_supportNumber = MessageSerializer.Read_Byte(reader);
			m_impeacherID = MessageSerializer.Read_UInt64(reader);
			m_impeacherName = MessageSerializer.Read_String(reader);
			// This is the last field, read after the variable-length name.
			m_impeacheLeftTime = MessageSerializer.Read_UInt64(reader);

		    return (int)(reader.BaseStream.Position - oldPos);
		}
  
    }
}
