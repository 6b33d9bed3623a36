/*
 * Decodes a death notice. Deserialize reads the dead character's code and then the killer's name,
 * and returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A character (by code) died, and who killed it (empty: no one).
    /// </summary>
    public class GS2U_PlayerDead : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_PlayerDead;
        public ulong m_code;
        /// <summary>
        /// Starts as string.Empty, the value that marks no killer, so an unfilled message reads as
        /// a death with no killer and never as null.
        /// </summary>
        public string m_killerName = string.Empty;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerDead msg = new GS2U_PlayerDead();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerDead;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // The code comes before the name on the wire, so this read must stay first.
            m_code = MessageSerializer.Read_UInt64(reader);
            m_killerName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
