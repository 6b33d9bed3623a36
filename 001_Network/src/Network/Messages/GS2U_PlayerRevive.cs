/*
 * Decodes a revive notice that carries only the character's code. Deserialize reads that code and
 * returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A character (by code) lives again.
    /// </summary>
    public class GS2U_PlayerRevive : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_PlayerRevive;
        /// <summary>
        /// Held in a ulong, the same type GS2U_PlayerDead uses for its code.
        /// </summary>
        public ulong m_code;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerRevive msg = new GS2U_PlayerRevive();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerRevive;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_code = MessageSerializer.Read_UInt64(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
