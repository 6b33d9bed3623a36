/*
 * Decodes a list of GuildIDList entries from the server; Create builds the message and Deserialize
 * reads the whole list into m_list in one serializer call.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The guilds of the player's battle group, the targets a cannon can choose from.
    /// </summary>
    public class GS2U_GuildIDList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_GuildIDList;
        public List<GuildIDList> m_list;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GuildIDList msg = new GS2U_GuildIDList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildIDList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_list = MessageSerializer.ReadList_GuildIDList(reader);
            // The return is the bytes the list took, found from the start and end positions of the
            // stream.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
