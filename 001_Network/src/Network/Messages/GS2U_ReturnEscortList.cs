using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The escorts that can be plundered; the client shows them on the plunder panel.
    /// </summary>
    public class GS2U_ReturnEscortList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ReturnEscortList;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ReturnEscortList msg = new GS2U_ReturnEscortList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ReturnEscortList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
