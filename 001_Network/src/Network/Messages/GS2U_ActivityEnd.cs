/*
 * A server-to-client notice with no body; its type alone tells the client that the war has ended,
 * and Create only wraps an empty read.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The world war is over; the client opens its closing panel.
    /// </summary>
    public class GS2U_ActivityEnd : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ActivityEnd;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ActivityEnd msg = new GS2U_ActivityEnd();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ActivityEnd;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // Nothing is read, so this returns 0 and leaves the reader where it was.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
