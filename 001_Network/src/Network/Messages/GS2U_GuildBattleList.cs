/*
 * Represents a guild battle list message whose body this class reads nothing from, so the message
 * type alone identifies it to the receiver.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The list of the guild battle's results.
    /// </summary>
    public class GS2U_GuildBattleList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_GuildBattleList;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GuildBattleList msg = new GS2U_GuildBattleList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildBattleList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // With no fields read, the position does not change and Deserialize returns 0.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
