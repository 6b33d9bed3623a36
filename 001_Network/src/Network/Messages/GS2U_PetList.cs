/*
 * Decodes the role's full pet list. Deserialize reads it with the serializer's PetNode list reader
 * and returns the bytes consumed; Create wraps that in a new message.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The role's pets, replacing what the client had.
    /// </summary>
    public class GS2U_PetList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_PetList;
        /// <summary>
        /// Null until Deserialize runs; after that it holds the list the serializer returned.
        /// </summary>
        public List<PetNode> m_pets;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PetList msg = new GS2U_PetList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_pets = MessageSerializer.ReadList_PetNode(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
