using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The result of a servant lottery draw; the client shows it on the draw panel.
    /// </summary>
    public class GS2U_LotteryResult : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_LotteryResult;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_LotteryResult msg = new GS2U_LotteryResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_LotteryResult;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
