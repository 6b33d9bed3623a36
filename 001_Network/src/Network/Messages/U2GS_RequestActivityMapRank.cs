/*
 * Builds an outgoing query whose only content is a byte naming the ranking type; Serialize writes
 * it and returns the bytes added.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the activity map ranking of that type.
    /// </summary>
    public class U2GS_RequestActivityMapRank : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestActivityMapRank;
        public byte m_type;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestActivityMapRank;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // This byte is the whole payload, and any value from 0 to 255 is sent without a check.
            MessageSerializer.Write_Byte(writer, m_type);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
