/*
 * Builds an outgoing craft request: Serialize writes the recipe id, then the list of equipment
 * unique ids, in that fixed order, and returns the bytes added.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Crafts a recipe, using up these pieces of equipment.
    /// </summary>
    public class U2GS_EqupmentCombin : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_EqupmentCombin;
        public uint m_combinID;
        public List<ulong> m_equpmentUIDList;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EqupmentCombin;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // The fields are written in this order, so swapping these two calls would change the
            // wire layout.
            MessageSerializer.Write_UInt32(writer, m_combinID);
            // How the list's length is encoded, and what happens with a null list, is up to
            // WriteList_UInt64.
            MessageSerializer.WriteList_UInt64(writer, m_equpmentUIDList);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
