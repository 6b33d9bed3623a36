/*
 * Reads the revive wait as one little-endian Int32. Create makes the message and Deserialize fills
 * it.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The seconds a dead player waits before reviving in the guild battle.
    /// </summary>
    public class GS2U_WaitReviveTime : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_WaitReviveTime;
        /// <summary>
        /// Signed, so a negative value on the wire is kept as it is; Deserialize reports 4 bytes
        /// read.
        /// </summary>
        public int m_waitTime;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_WaitReviveTime msg = new GS2U_WaitReviveTime();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_WaitReviveTime;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_waitTime = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
