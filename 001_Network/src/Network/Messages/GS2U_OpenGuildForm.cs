/*
 * Decodes the guild form's data, a single resource count. Deserialize reads it and returns the
 * bytes it took from the stream.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The guild's details, sent when the guild form opens: its resources.
    /// </summary>
    public class GS2U_OpenGuildForm : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_OpenGuildForm;
        /// <summary>
        /// Unsigned, so the count cannot go below 0 and tops out at uint.MaxValue.
        /// </summary>
        public uint m_resource;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_OpenGuildForm msg = new GS2U_OpenGuildForm();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_OpenGuildForm;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // This is the whole body, so the returned count is just this field's encoded size.
            m_resource = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
