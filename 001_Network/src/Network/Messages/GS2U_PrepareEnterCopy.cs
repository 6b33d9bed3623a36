/*
 * Decodes the countdown before the team enters its copy. Deserialize reads one signed count of
 * seconds and returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The player's team enters its copy in that many seconds.
    /// </summary>
    public class GS2U_PrepareEnterCopy : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_PrepareEnterCopy;
        /// <summary>
        /// A signed int, so a negative value can arrive; it is stored as read, and nothing here
        /// checks the range.
        /// </summary>
        public int m_seconds;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PrepareEnterCopy msg = new GS2U_PrepareEnterCopy();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PrepareEnterCopy;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_seconds = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
