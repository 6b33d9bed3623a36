/*
 * Writes one unsigned 32-bit m_skillid and overrides only Serialize.
 */
using System.IO;
using Network;

namespace Network.Messages
{
    /// <summary>
    /// 提升公会技能等级
    /// </summary>
    public class U2GS_UpLevelTechnologicSkillLevel : BaseMessage
    {
        
		public const MessageType ID = MessageType.MSG_U2GS_UpLevelTechnologicSkillLevel; 
		
        public uint m_skillid;
		/// skillid
	
        public U2GS_UpLevelTechnologicSkillLevel()
		{
			
		}

        public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_UpLevelTechnologicSkillLevel;
		}

		public override int Serialize(System.IO.BinaryWriter writer)
		{
		    long oldPos = writer.BaseStream.Position;
		
            // m_skillid is a uint, the same width as the skill id in guild_technologic_skill
            // entries.
            MessageSerializer.Write_UInt32(writer, m_skillid);

		    return (int)(writer.BaseStream.Position - oldPos);
		}
  
    }
}
