/*
 * Stands for the guild battle's final ranking message; Deserialize takes no fields from the
 * stream, leaving the type as its only content.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The final ranking of the guild battle.
    /// </summary>
    public class GS2U_GuildBattleRank : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_GuildBattleRank;

        /// <summary>
        /// Returns a fresh instance per call, built and decoded before it is handed back.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GuildBattleRank msg = new GS2U_GuildBattleRank();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildBattleRank;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
