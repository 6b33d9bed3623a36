/*
 * Decodes a cast result. Deserialize reads the resulting rune first, then the ids of the runes the
 * cast consumed, and returns the bytes taken.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The rune after a cast, and the runes the cast used up.
    /// </summary>
    public class GS2U_RuneCastAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneCastAck;
        public RuneInfo m_runeInfo;
        /// <summary>
        /// Ids of the runes the cast used up, read as a plain list of 64-bit values after the rune
        /// record.
        /// </summary>
        public List<ulong> m_runeUIDS;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneCastAck msg = new GS2U_RuneCastAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneCastAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // The rune record comes before the id list on the wire, so this read must stay first.
            m_runeInfo = MessageSerializer.Read_RuneInfo(reader);
            m_runeUIDS = MessageSerializer.ReadList_UInt64(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
