/*
 * Builds an empty outgoing request; the state it asks for comes back in another message type, not
 * through this class.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the warrior trial's state (answered by GS2U_InitWarriorTrialAck).
    /// </summary>
    public class U2GS_WarriorTrialInit : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_WarriorTrialInit;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_WarriorTrialInit;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Returns 0, since the stream position does not move.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
