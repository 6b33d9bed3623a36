/*
 * Wraps the server's one-byte escort type in a message; Create makes an instance, runs Deserialize
 * on the given reader and returns it as a BaseMessage.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The type of the role's current escort.
    /// </summary>
    public class GS2U_CurEscortType : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_CurEscortType;
        public byte m_escortType;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_CurEscortType msg = new GS2U_CurEscortType();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_CurEscortType;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_escortType = MessageSerializer.Read_Byte(reader);
            // Returns the bytes read as the change in BaseStream.Position, so the stream must
            // report its position.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
