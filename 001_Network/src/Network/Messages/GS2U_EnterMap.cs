/*
 * Decodes the server's notice of which map the local player entered; Deserialize reads a single
 * signed map id, and Create wraps construction and decoding in one call.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The map the local player is now in.
    /// </summary>
    public class GS2U_EnterMap : BaseMessage
    {
        /// <summary>
        /// Must name the same enum value that GetId returns.
        /// </summary>
        public const MessageType ID = MessageType.MSG_GS2U_EnterMap;
        public int m_mapId;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_EnterMap msg = new GS2U_EnterMap();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_EnterMap;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_mapId = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
