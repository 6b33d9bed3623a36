/*
 * Represents the server's heartbeat reply, which carries no payload here; receiving a message of
 * this type is the whole signal.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The server's answer to a heartbeat.
    /// </summary>
    public class GS2U_HeartBeat : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_HeartBeat;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_HeartBeat msg = new GS2U_HeartBeat();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_HeartBeat;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // Nothing is read, so the position is unchanged and the method returns 0.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
