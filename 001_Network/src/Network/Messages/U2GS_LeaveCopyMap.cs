/*
 * Builds a payload-free outgoing request; the message type alone carries the meaning.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to leave the current copy map.
    /// </summary>
    public class U2GS_LeaveCopyMap : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_LeaveCopyMap;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_LeaveCopyMap;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // There are no fields to write, so both positions match and the returned size is 0.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
