/*
 * Builds an outgoing request with a single signed 16-bit VIP level; Serialize writes it and
 * returns how many bytes the write added.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Takes the reward of that VIP level.
    /// </summary>
    public class U2GS_GetVipReward : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_GetVipReward;
        /// <summary>
        /// This is a signed short, and the class accepts negative values without any range check.
        /// </summary>
        public short m_vipLevel;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_GetVipReward;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_Int16(writer, m_vipLevel);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
