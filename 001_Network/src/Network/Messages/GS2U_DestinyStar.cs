using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The destiny star of the servant lottery; the client shows it on the servants panel.
    /// </summary>
    public class GS2U_DestinyStar : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_DestinyStar;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_DestinyStar msg = new GS2U_DestinyStar();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_DestinyStar;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
