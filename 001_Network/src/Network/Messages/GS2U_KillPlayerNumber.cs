/*
 * Decodes the role's battlefield standing: Deserialize reads the place first and the kill count
 * second, both unsigned 32-bit, and Create returns the filled message.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The role's place and kill count on the battlefield.
    /// </summary>
    public class GS2U_KillPlayerNumber : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_KillPlayerNumber;
        public uint m_sortNumber;
        /// <summary>
        /// The two fields share a type, so swapping their reads would not fail but would silently
        /// exchange place and kill count.
        /// </summary>
        public uint m_killNumber;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_KillPlayerNumber msg = new GS2U_KillPlayerNumber();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_KillPlayerNumber;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_sortNumber = MessageSerializer.Read_UInt32(reader);
            m_killNumber = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
