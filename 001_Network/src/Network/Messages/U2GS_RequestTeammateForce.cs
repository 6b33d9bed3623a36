using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the force of the player's teammates (answered by one GS2U_TeammateForce a teammate).
    /// </summary>
    public class U2GS_RequestTeammateForce : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestTeammateForce;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestTeammateForce;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
