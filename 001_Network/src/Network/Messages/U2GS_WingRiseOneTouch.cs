using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Feeds the wings every item the bag holds for them at once.
    /// </summary>
    public class U2GS_WingRiseOneTouch : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_WingRiseOneTouch;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_WingRiseOneTouch;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
