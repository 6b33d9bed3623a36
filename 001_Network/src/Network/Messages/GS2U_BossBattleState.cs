/*
 * Reads the boss battle's map and state flag from the server stream into a message; Create
 * constructs the object and passes the reader to Deserialize, which fills the fields in wire
 * order.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The boss battle's map and state (0: open to enter).
    /// </summary>
    public class GS2U_BossBattleState : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_BossBattleState;
        public uint m_mapID;
        public byte m_flag;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_BossBattleState msg = new GS2U_BossBattleState();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BossBattleState;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            // The map id comes first and the flag second; swapping these two reads would misparse
            // both fields.
            m_mapID = MessageSerializer.Read_UInt32(reader);
            m_flag = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
