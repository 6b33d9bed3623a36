/*
 * Builds a payload-free request; this class only sends, and it reads nothing back.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the list of wedding bookings.
    /// </summary>
    public class U2GS_MarriageEngagementList_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageEngagementList_Request;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_MarriageEngagementList_Request;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Returns 0, since nothing is written to the stream.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
