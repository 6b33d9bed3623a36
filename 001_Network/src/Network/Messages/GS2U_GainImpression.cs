/*
 * Decodes one ImpressionInfo record pushed by the server; Create makes the message and Deserialize
 * reads the record through the serializer's structured reader, so the bytes consumed depend on
 * that record's layout.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// An impression a friend has just left on the role.
    /// </summary>
    public class GS2U_GainImpression : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_GainImpression;
        public ImpressionInfo m_impression;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GainImpression msg = new GS2U_GainImpression();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GainImpression;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_impression = MessageSerializer.Read_ImpressionInfo(reader);
            // Returns that length, measured by the change in stream position.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
