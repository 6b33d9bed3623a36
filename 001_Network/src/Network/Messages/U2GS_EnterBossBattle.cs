/*
 * Asks to enter the boss battle with an empty body: GetId gives the message type, and Serialize
 * writes nothing and returns zero.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to enter the boss battle.
    /// </summary>
    public class U2GS_EnterBossBattle : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_EnterBossBattle;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EnterBossBattle;
        }

        /// <summary>
        /// Keeps the start-and-end measure of the other messages, so it returns zero as long as
        /// nothing is written.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
