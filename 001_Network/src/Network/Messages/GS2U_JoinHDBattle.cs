using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The HD battle has started; the client asks the player whether to join it.
    /// </summary>
    public class GS2U_JoinHDBattle : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_JoinHDBattle;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_JoinHDBattle msg = new GS2U_JoinHDBattle();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_JoinHDBattle;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
