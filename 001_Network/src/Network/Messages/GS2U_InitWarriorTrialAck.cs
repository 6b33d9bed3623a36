/*
 * Decodes the warrior trial status: three unsigned 16-bit stage counts followed by a signed 32-bit
 * coin total. Create constructs the message, and Deserialize reads the four fields in this fixed
 * order.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The warrior trial's state: the current stage, the best stage reached, the stage count and the trial coins.
    /// </summary>
    public class GS2U_InitWarriorTrialAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_InitWarriorTrialAck;
        public ushort m_cur;
        public ushort m_record;
        /// <summary>
        /// Unsigned 16-bit, so stage counts range from 0 to 65535.
        /// </summary>
        public ushort m_max;
        public int m_coin;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_InitWarriorTrialAck msg = new GS2U_InitWarriorTrialAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_InitWarriorTrialAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_cur = MessageSerializer.Read_UInt16(reader);
            m_record = MessageSerializer.Read_UInt16(reader);
            m_max = MessageSerializer.Read_UInt16(reader);
            // The coin total is signed, unlike the stage fields, and is read last.
            m_coin = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
