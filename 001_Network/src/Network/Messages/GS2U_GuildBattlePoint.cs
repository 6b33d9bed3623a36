/*
 * Represents a guild battle score notice; this class reads no fields from its body, so callers get
 * only the message type.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A score update of the guild battle.
    /// </summary>
    public class GS2U_GuildBattlePoint : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_GuildBattlePoint;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GuildBattlePoint msg = new GS2U_GuildBattlePoint();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildBattlePoint;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // Start and end positions match when nothing is read, so the count returned is 0.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
