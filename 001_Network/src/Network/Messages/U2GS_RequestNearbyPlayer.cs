/*
 * Builds an outgoing query with no fields; only its type id is meaningful.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the players nearby.
    /// </summary>
    public class U2GS_RequestNearbyPlayer : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestNearbyPlayer;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestNearbyPlayer;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Returns 0, because the stream position does not move when nothing is written.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
