/*
 * Builds an empty outgoing query; the message type alone tells the receiver what is wanted.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the arena's hall of fame.
    /// </summary>
    public class U2GS_RequestKingList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestKingList;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestKingList;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // The two position reads match because nothing is written, so the size is 0.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
