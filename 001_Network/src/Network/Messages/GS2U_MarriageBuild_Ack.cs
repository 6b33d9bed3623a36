/*
 * Signals that the answer to a marriage proposal arrived. The message carries no fields, so its id
 * alone holds the meaning.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The answer to a marriage proposal has come.
    /// </summary>
    public class GS2U_MarriageBuild_Ack : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_MarriageBuild_Ack;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageBuild_Ack msg = new GS2U_MarriageBuild_Ack();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MarriageBuild_Ack;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // Nothing is read between the two position checks, so this always returns 0 and leaves
            // the stream where it was.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
