/*
 * Decodes a compounding result, one rune record that Deserialize reads through the serializer's
 * RuneInfo reader; it returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A rune made by compounding.
    /// </summary>
    public class GS2U_RuneCompoundAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneCompoundAck;
        public RuneInfo m_runeInfo;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneCompoundAck msg = new GS2U_RuneCompoundAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneCompoundAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // The record's whole layout lives in Read_RuneInfo, so any change to RuneInfo's wire
            // format changes this message too.
            m_runeInfo = MessageSerializer.Read_RuneInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
