/*
 * Decodes a divorce fee request. Deserialize reads the time to confirm and then the coin cost, in
 * that order, and returns the bytes it consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A divorce costs that many coins, to confirm within that many seconds.
    /// </summary>
    public class GS2U_MarriageCancel_AskForPay : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_MarriageCancel_AskForPay;
        /// <summary>
        /// Seconds to confirm, held in a byte, so from 0 to 255.
        /// </summary>
        public byte m_timeWait;
        /// <summary>
        /// The coin cost is an unsigned 32-bit count, so it can never be negative.
        /// </summary>
        public uint m_costCoinNumber;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageCancel_AskForPay msg = new GS2U_MarriageCancel_AskForPay();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MarriageCancel_AskForPay;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_timeWait = MessageSerializer.Read_Byte(reader);
            // The cost follows the wait byte on the wire, so this read must stay second.
            m_costCoinNumber = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
