/*
 * Asks to bid for a guild's fortress slot. Serialize writes only the guild id through
 * MessageSerializer and returns the bytes it wrote, while GetId and ID give the message type.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Bids for the fortress slot of a guild.
    /// </summary>
    public class U2GS_Bidding : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_Bidding;
        /// <summary>
        /// Serialize writes whatever the field holds, zero if it is never set.
        /// </summary>
        public ulong m_guildID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_Bidding;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
