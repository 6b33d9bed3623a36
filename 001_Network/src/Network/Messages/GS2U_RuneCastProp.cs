/*
 * Decodes a cast's rolled property for confirmation. Deserialize reads the flag id, then the old
 * property and then the new one, and returns the bytes consumed.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The property a cast rolled, against the one it would replace; the flag names the cast for U2GS_RuneCastAffirm.
    /// </summary>
    public class GS2U_RuneCastProp : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneCastProp;
        public ulong m_flagID;
        public RuneBaseProp m_oldprop;
        public RuneBaseProp m_newprop;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneCastProp msg = new GS2U_RuneCastProp();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneCastProp;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_flagID = MessageSerializer.Read_UInt64(reader);
            // Old is read before new with the same reader. Swapping these two lines would silently
            // swap the fields, since their types match.
            m_oldprop = MessageSerializer.Read_RuneBaseProp(reader);
            m_newprop = MessageSerializer.Read_RuneBaseProp(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
