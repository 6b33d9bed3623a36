/*
 * Builds a payload-free outgoing query, identified solely by its message type.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the teams nearby.
    /// </summary>
    public class U2GS_RequestNearbyTeam : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestNearbyTeam;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestNearbyTeam;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // No field is written, so the difference in positions, and the return value, is 0.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
