/*
 * Sends the request to accept the holiday task with no body: GetId gives its message type, and
 * Serialize writes nothing and returns zero.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to accept the holiday task.
    /// </summary>
    public class U2GS_AcceptHolidayTask : BaseMessage
    {
        /// <summary>
        /// ID and GetId name the same type; the constant serves where no instance is at hand.
        /// </summary>
        public const MessageType ID = MessageType.MSG_U2GS_AcceptHolidayTask;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_AcceptHolidayTask;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
