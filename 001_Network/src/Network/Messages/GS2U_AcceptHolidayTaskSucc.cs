/*
 * A server-to-client notice with no body; its message type is all it says. Create and Deserialize
 * keep the same shape as messages that do have a body, but neither reads anything.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The holiday task was accepted.
    /// </summary>
    public class GS2U_AcceptHolidayTaskSucc : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_AcceptHolidayTaskSucc;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AcceptHolidayTaskSucc msg = new GS2U_AcceptHolidayTaskSucc();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AcceptHolidayTaskSucc;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // No fields follow, so nothing is read and the count returned is always 0.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
