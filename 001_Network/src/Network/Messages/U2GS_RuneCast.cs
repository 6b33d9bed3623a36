/*
 * Builds an outgoing cast request that writes the target rune's unique id, the material rune's
 * unique id and an index, in that order, and returns the bytes written.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Casts (re-rolls) one random property of a rune, using another rune as the material.
    /// </summary>
    public class U2GS_RuneCast : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RuneCast;
        public ulong m_targetUID;
        public ulong m_materialUID;
        public uint m_indexNumber;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RuneCast;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Target and material are both 64-bit ids, so swapping these two writes would compile
            // but send them reversed.
            MessageSerializer.Write_UInt64(writer, m_targetUID);
            MessageSerializer.Write_UInt64(writer, m_materialUID);
            MessageSerializer.Write_UInt32(writer, m_indexNumber);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
