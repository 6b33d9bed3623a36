/*
 * Decodes the result of a one-key equipment refine: a list of slot type bytes, the level before
 * and the level after, and a 64-bit character code. Create builds the object and calls
 * Deserialize, which reads these four fields in the order the server writes them.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The slots that one-key refining raised from the old level to the new, for the character of that code.
    /// </summary>
    public class GS2U_EquipRefineResultOneKey : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_EquipRefineResultOneKey;
        public List<byte> m_typeList;
        public byte m_levelOld;
        public byte m_levelNew;
        public ulong m_code;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_EquipRefineResultOneKey msg = new GS2U_EquipRefineResultOneKey();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_EquipRefineResultOneKey;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_typeList = MessageSerializer.ReadList_Byte(reader);
            m_levelOld = MessageSerializer.Read_Byte(reader);
            m_levelNew = MessageSerializer.Read_Byte(reader);
            // The code is read last, after both levels, so its place in the stream depends on the
            // three reads above keeping their order.
            m_code = MessageSerializer.Read_UInt64(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
