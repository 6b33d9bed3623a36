using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// An egg event was triggered; the client shows the eggs button, and sends this same message back when it is clicked.
    /// </summary>
    public class GS2U_TriggerEvent : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_TriggerEvent;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TriggerEvent msg = new GS2U_TriggerEvent();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TriggerEvent;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
