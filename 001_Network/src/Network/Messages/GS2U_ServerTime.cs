/*
 * Reads the server's clock as one little-endian UInt64. Create builds the message and fills it
 * through Deserialize.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The server's clock: seconds since 1970-01-01 00:00 in the game's time zone.
    /// </summary>
    public class GS2U_ServerTime : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ServerTime;
        public ulong m_serverTime;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ServerTime msg = new GS2U_ServerTime();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ServerTime;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_serverTime = MessageSerializer.Read_UInt64(reader);
            // Always 8, the width of the single UInt64; a stream that ends sooner makes ReadUInt64
            // throw instead.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
