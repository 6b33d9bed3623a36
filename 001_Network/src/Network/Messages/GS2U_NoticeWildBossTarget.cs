/*
 * Decodes one flag that tells the client whether to show the world boss target panel. Deserialize
 * reads the flag and returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Whether to show the world boss target panel.
    /// </summary>
    public class GS2U_NoticeWildBossTarget : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_NoticeWildBossTarget;
        /// <summary>
        /// Stays false until Deserialize sets it from the stream.
        /// </summary>
        public bool m_isShow;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_NoticeWildBossTarget msg = new GS2U_NoticeWildBossTarget();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_NoticeWildBossTarget;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_isShow = MessageSerializer.Read_Boolean(reader);
            // The return value is the position difference, so it equals whatever width
            // Read_Boolean uses for a flag.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
