/*
 * Decodes the reply to U2GS_QueryRuneTips. Deserialize reads one rune record with the serializer's
 * RuneInfo reader and returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The rune asked about with U2GS_QueryRuneTips, for its tip.
    /// </summary>
    public class GS2U_QueryRuneTipsAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_QueryRuneTipsAck;
        /// <summary>
        /// The rune the tip describes. Its layout and any nested fields are read entirely by
        /// Read_RuneInfo.
        /// </summary>
        public RuneInfo m_info;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_QueryRuneTipsAck msg = new GS2U_QueryRuneTipsAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_QueryRuneTipsAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_info = MessageSerializer.Read_RuneInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
