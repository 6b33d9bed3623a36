/*
 * Builds an outgoing message with no payload; only its type id distinguishes it.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The client's heartbeat; the server answers with GS2U_HeartBeat.
    /// </summary>
    public class U2GS_HeartBeat : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_HeartBeat;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_HeartBeat;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Nothing is written between the two position reads, so this always returns 0.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
