/*
 * Builds an outgoing claim request that writes two unsigned 32-bit fields, type then grade, and
 * returns how many bytes they took.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Takes the recharge activity's reward of that grade.
    /// </summary>
    public class U2GS_RechargeGettingEvent : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RechargeGettingEvent;
        public uint m_type;
        public uint m_grade;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RechargeGettingEvent;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Type precedes grade on the wire; both use Write_UInt32, so swapping these lines
            // would still compile but send each value in the other's place.
            MessageSerializer.Write_UInt32(writer, m_type);
            MessageSerializer.Write_UInt32(writer, m_grade);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
