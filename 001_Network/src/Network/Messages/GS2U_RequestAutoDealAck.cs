/*
 * Decodes one sweep result. Deserialize reads the map id, success flag, experience, coin rewards
 * and dropped items in that fixed order and returns the bytes consumed; Create builds a new
 * instance and fills it.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The result of one dungeon sweep: the map, whether it was done, and the experience, money and drops it gave.
    /// </summary>
    public class GS2U_RequestAutoDealAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RequestAutoDealAck;
        /// <summary>
        /// A ushort, so map ids range from 0 to 65535.
        /// </summary>
        public ushort m_copyMapID;
        public bool m_isSuccess;
        public uint m_expReward;
        /// <summary>
        /// Rewards arrive as lists, so one sweep can give several coin entries and items, or none
        /// when a list is empty.
        /// </summary>
        public List<CoinData> m_coinReward;
        public List<CopyMapDropItem> m_dropItems;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RequestAutoDealAck msg = new GS2U_RequestAutoDealAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RequestAutoDealAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // This order must match the sender's exactly. Moving the flag or either list would
            // shift every read after it.
            m_copyMapID = MessageSerializer.Read_UInt16(reader);
            m_isSuccess = MessageSerializer.Read_Boolean(reader);
            m_expReward = MessageSerializer.Read_UInt32(reader);
            m_coinReward = MessageSerializer.ReadList_CoinData(reader);
            m_dropItems = MessageSerializer.ReadList_CopyMapDropItem(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
