/*
 * Marks the rift NPC information reply. The message carries no fields, so its id alone holds the
 * meaning.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The rift NPC's information; the client opens the rift panel with it.
    /// </summary>
    public class GS2U_RequestRiftNpcInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RequestRiftNpcInfo;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RequestRiftNpcInfo msg = new GS2U_RequestRiftNpcInfo();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RequestRiftNpcInfo;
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
