using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks for the fortress battle's state: while the bidding is open the server answers with the bid list (GS2U_BiddingGuildMsg), otherwise with the groups (GS2U_GuildWar).
    /// </summary>
    public class U2GS_RequestGuildWar : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestGuildWar;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestGuildWar;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
