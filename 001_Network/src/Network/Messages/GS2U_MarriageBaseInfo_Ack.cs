/*
 * Decodes the role's marriage state. Create builds an instance and runs Deserialize, which reads
 * six fields in a fixed wire order and returns the number of stream bytes they took.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The role's marriage: wedding day, ring experience and level, teleport cooldown and the partner's id and name.
    /// </summary>
    public class GS2U_MarriageBaseInfo_Ack : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_MarriageBaseInfo_Ack;
        public ulong m_weddingDay;
        public uint m_weddingRingExp;
        public uint m_weddingRingLv;
        public uint m_teleportationCD;
        public ulong m_partnerRoleID;
        /// <summary>
        /// Starts as empty rather than null, so a message that was never filled still gives a
        /// usable name.
        /// </summary>
        public string m_partnerRoleName = string.Empty;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageBaseInfo_Ack msg = new GS2U_MarriageBaseInfo_Ack();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MarriageBaseInfo_Ack;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // These reads must stay in this order to match the sender's layout. Swapping any two
            // would misread every later field, the partner's name included.
            m_weddingDay = MessageSerializer.Read_UInt64(reader);
            m_weddingRingExp = MessageSerializer.Read_UInt32(reader);
            m_weddingRingLv = MessageSerializer.Read_UInt32(reader);
            m_teleportationCD = MessageSerializer.Read_UInt32(reader);
            m_partnerRoleID = MessageSerializer.Read_UInt64(reader);
            m_partnerRoleName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
