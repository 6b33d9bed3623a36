using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The stage of the HD battle; the client passes it to the cross-server stage panel.
    /// </summary>
    public class GS2U_HDBattlePhase : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_HDBattlePhase;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_HDBattlePhase msg = new GS2U_HDBattlePhase();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_HDBattlePhase;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
