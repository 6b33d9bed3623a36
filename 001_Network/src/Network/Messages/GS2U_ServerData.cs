/*
 * Reads the role's server data as one Int16-counted list of ServerDataItem records, each filled by
 * its own Deserialize. Create builds the message and fills it through Deserialize, which returns
 * the bytes consumed.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Values the server keeps for the role (settings, records), by id.
    /// </summary>
    public class GS2U_ServerData : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ServerData;
        /// <summary>
        /// Null, not an empty list, when the count read is 0 or less; the message is then 2 bytes
        /// long.
        /// </summary>
        public List<ServerDataItem> m_data;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ServerData msg = new GS2U_ServerData();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ServerData;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_data = MessageSerializer.ReadList_ServerDataItem(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
