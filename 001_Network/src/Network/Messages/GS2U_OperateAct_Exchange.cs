/*
 * Decodes an exchange activity. Deserialize reads its type and then its end time, in that order,
 * and returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// An operator's exchange activity the server runs: its exchange type and when it ends (seconds since 1970).
    /// </summary>
    public class GS2U_OperateAct_Exchange : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_OperateAct_Exchange;
        public uint m_exchangeType;
        /// <summary>
        /// Stored as a uint count of seconds since 1970, so it cannot hold a time before 1970.
        /// </summary>
        public uint m_endTime;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_OperateAct_Exchange msg = new GS2U_OperateAct_Exchange();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_OperateAct_Exchange;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // The type precedes the end time on the wire. Both are uint, so swapping these reads
            // would go unnoticed by the types and only give wrong values.
            m_exchangeType = MessageSerializer.Read_UInt32(reader);
            m_endTime = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
