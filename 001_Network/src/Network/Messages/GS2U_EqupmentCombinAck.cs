/*
 * Carries a crafting outcome from the server: Deserialize reads a success flag followed by the
 * recipe id, and Create returns the filled message as a BaseMessage.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Whether crafting a recipe succeeded.
    /// </summary>
    public class GS2U_EqupmentCombinAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_EqupmentCombinAck;
        public bool m_success;
        /// <summary>
        /// Names the recipe the result refers to; it is read after the flag whether or not crafting
        /// succeeded.
        /// </summary>
        public uint m_combinID;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_EqupmentCombinAck msg = new GS2U_EqupmentCombinAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_EqupmentCombinAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_success = MessageSerializer.Read_Boolean(reader);
            m_combinID = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
