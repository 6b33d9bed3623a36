using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to revive the dead player at once, for the revive cost.
    /// </summary>
    public class U2GS_RequestReviveCost : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestReviveCost;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestReviveCost;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
