using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The queue numbers of the battlefield; the client keeps it and refreshes the daily panel.
    /// </summary>
    public class GS2U_QueueNumber : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_QueueNumber;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_QueueNumber msg = new GS2U_QueueNumber();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_QueueNumber;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
