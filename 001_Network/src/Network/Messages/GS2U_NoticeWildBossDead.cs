/*
 * Decodes a world boss death notice. Create fills a new instance through Deserialize, which hands
 * the whole body to the serializer's WildBossInfo reader and returns how many stream bytes it
 * took.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A world boss died; the time it comes back, by map.
    /// </summary>
    public class GS2U_NoticeWildBossDead : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_NoticeWildBossDead;
        public WildBossInfo m_info;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_NoticeWildBossDead msg = new GS2U_NoticeWildBossDead();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_NoticeWildBossDead;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // The record's layout lives entirely in Read_WildBossInfo; this method only measures
            // the bytes it consumed.
            m_info = MessageSerializer.Read_WildBossInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
