/*
 * Decodes a list of FashionInfo entries sent by the server; Create constructs the message and
 * Deserialize fills m_fashions with one list read from the stream.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The role's fashions that changed (all of them on entering the game).
    /// </summary>
    public class GS2U_FashionList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_FashionList;
        /// <summary>
        /// Replaced on every Deserialize call with the list the serializer's list reader returns.
        /// </summary>
        public List<FashionInfo> m_fashions;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_FashionList msg = new GS2U_FashionList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_FashionList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_fashions = MessageSerializer.ReadList_FashionInfo(reader);
            // The list's length decides how far the stream advances.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
