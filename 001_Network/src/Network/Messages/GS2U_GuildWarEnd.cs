/*
 * Decodes the end-of-battle report as three lists read one after another: team results, item
 * rewards and coin rewards. Create builds the message, and Deserialize fills the lists and returns
 * the total bytes read.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The end of the fortress battle: the teams' results and the rewards.
    /// </summary>
    public class GS2U_GuildWarEnd : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_GuildWarEnd;
        public List<GuildWarInfo> m_infos;
        public List<GuildWarReward_item> m_items;
        public List<GuildWarReward_coin> m_coins;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GuildWarEnd msg = new GS2U_GuildWarEnd();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildWarEnd;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_infos = MessageSerializer.ReadList_GuildWarInfo(reader);
            // Item and coin rewards are separate lists of different record types, so these reads
            // must stay in this order.
            m_items = MessageSerializer.ReadList_GuildWarReward_item(reader);
            m_coins = MessageSerializer.ReadList_GuildWarReward_coin(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
