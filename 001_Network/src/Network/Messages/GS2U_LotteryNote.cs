using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The notes of the servant lottery; the client shows them on the servants panels.
    /// </summary>
    public class GS2U_LotteryNote : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_LotteryNote;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_LotteryNote msg = new GS2U_LotteryNote();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_LotteryNote;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
