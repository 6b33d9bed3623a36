using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to revive the dead player at no cost, once the wait is over.
    /// </summary>
    public class U2GS_RequestRevive : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestRevive;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestRevive;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
