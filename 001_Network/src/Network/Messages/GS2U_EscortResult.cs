using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The result of an escort; the client opens the escort result panel with it.
    /// </summary>
    public class GS2U_EscortResult : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_EscortResult;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_EscortResult msg = new GS2U_EscortResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_EscortResult;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
