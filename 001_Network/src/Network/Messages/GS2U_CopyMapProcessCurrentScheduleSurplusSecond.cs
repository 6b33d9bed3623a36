using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The remaining seconds of the current stage of a palace copy map; the client opens the palace panel with it.
    /// </summary>
    public class GS2U_CopyMapProcessCurrentScheduleSurplusSecond : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_CopyMapProcessCurrentScheduleSurplusSecond;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_CopyMapProcessCurrentScheduleSurplusSecond msg = new GS2U_CopyMapProcessCurrentScheduleSurplusSecond();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_CopyMapProcessCurrentScheduleSurplusSecond;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
