/*
 * Decodes a batch of the local role's properties. Deserialize reads them as one RoleProperty list
 * and returns the bytes consumed; Create wraps that in a new message.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Properties of the local player's role, as the server sets them.
    /// </summary>
    public class GS2U_RoleProperties : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RoleProperties;
        /// <summary>
        /// Null until Deserialize runs; after that it holds the list the serializer returned.
        /// </summary>
        public List<RoleProperty> m_props;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RoleProperties msg = new GS2U_RoleProperties();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RoleProperties;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // This list is the whole body, so the returned count is its full encoded size.
            m_props = MessageSerializer.ReadList_RoleProperty(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
