/*
 * Builds an outgoing message with no payload, identified only by its type id.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Leaves the player's team.
    /// </summary>
    public class U2GS_LeaveTeam : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_LeaveTeam;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_LeaveTeam;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Returns 0, because no field is written and the stream position does not move.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
