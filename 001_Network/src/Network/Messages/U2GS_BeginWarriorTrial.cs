/*
 * Asks to enter the warrior trial with no body: GetId gives its message type, and Serialize writes
 * nothing and returns zero.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Enters the warrior trial at the current stage.
    /// </summary>
    public class U2GS_BeginWarriorTrial : BaseMessage
    {
        /// <summary>
        /// Must match what GetId returns; the two name the same type.
        /// </summary>
        public const MessageType ID = MessageType.MSG_U2GS_BeginWarriorTrial;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_BeginWarriorTrial;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
