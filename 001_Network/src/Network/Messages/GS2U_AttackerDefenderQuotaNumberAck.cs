using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The attacker and defender quotas of the world war; the client keeps it and refreshes the queue numbers.
    /// </summary>
    public class GS2U_AttackerDefenderQuotaNumberAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_AttackerDefenderQuotaNumberAck;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AttackerDefenderQuotaNumberAck msg = new GS2U_AttackerDefenderQuotaNumberAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AttackerDefenderQuotaNumberAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
