/*
 * Carries one hall-of-fame entry as two nested records, written and read through MessageSerializer
 * in the same order, player first and then arena status. Each method returns how many bytes its
 * pass moved the stream.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One of the arena's hall of fame: the player and its place.
    /// </summary>
    public class ArenaKingInfo : SerializeAble
    {
        public PlayerCommonBaseInfo m_playerCommonBaseInfo;
        public PlayerArenaStatus m_playerArenaStatus;

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_PlayerCommonBaseInfo(writer, m_playerCommonBaseInfo);
            MessageSerializer.Write_PlayerArenaStatus(writer, m_playerArenaStatus);
            // The count is the stream's position after the writes minus its position before, so
            // the stream must be able to report its position.
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_playerCommonBaseInfo = MessageSerializer.Read_PlayerCommonBaseInfo(reader);
            m_playerArenaStatus = MessageSerializer.Read_PlayerArenaStatus(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
