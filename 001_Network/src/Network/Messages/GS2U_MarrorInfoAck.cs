using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Data for the king attribute panel, shown while the world war is enabled.
    /// </summary>
    public class GS2U_MarrorInfoAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_MarrorInfoAck;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarrorInfoAck msg = new GS2U_MarrorInfoAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MarrorInfoAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
