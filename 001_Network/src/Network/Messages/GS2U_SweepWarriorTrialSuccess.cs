/*
 * Reads a sweep result of three numbers in wire order: m_record and m_cur as UInt16, then m_coin
 * as a signed Int32. Create fills a new message through Deserialize.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A warrior trial stage was swept: the best stage reached, the new current stage and the trial coins.
    /// </summary>
    public class GS2U_SweepWarriorTrialSuccess : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_SweepWarriorTrialSuccess;
        public ushort m_record;
        public ushort m_cur;
        public int m_coin;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_SweepWarriorTrialSuccess msg = new GS2U_SweepWarriorTrialSuccess();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_SweepWarriorTrialSuccess;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_record = MessageSerializer.Read_UInt16(reader);
            m_cur = MessageSerializer.Read_UInt16(reader);
            m_coin = MessageSerializer.Read_Int32(reader);
            // Returns 2 + 2 + 4 = 8. Changing any field's width changes this count and the
            // position of every field after it.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
