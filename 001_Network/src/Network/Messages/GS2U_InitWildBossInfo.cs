/*
 * Decodes the world boss list the server sends: Create builds the message and Deserialize reads
 * one list of WildBossInfo records into m_infos.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The world bosses of every map and when they come back.
    /// </summary>
    public class GS2U_InitWildBossInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_InitWildBossInfo;
        /// <summary>
        /// Replaced, not appended to, on each Deserialize.
        /// </summary>
        public List<WildBossInfo> m_infos;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_InitWildBossInfo msg = new GS2U_InitWildBossInfo();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_InitWildBossInfo;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_infos = MessageSerializer.ReadList_WildBossInfo(reader);
            // Returns the bytes that list used, the position after the read minus the position
            // before it.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
