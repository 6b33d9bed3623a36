using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The result of one of the role's answers; the client passes it on to the question panels.
    /// </summary>
    public class GS2U_PlayerAnswerResult : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_PlayerAnswerResult;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerAnswerResult msg = new GS2U_PlayerAnswerResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerAnswerResult;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
