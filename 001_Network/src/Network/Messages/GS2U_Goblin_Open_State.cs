/*
 * Reads the goblin cave's map id and open flag from a server message; Create builds the instance
 * and calls Deserialize, which reads the id before the flag.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Whether the goblin cave is open, and its map.
    /// </summary>
    public class GS2U_Goblin_Open_State : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_Goblin_Open_State;
        public uint m_mapID;
        /// <summary>
        /// Read as a boolean after the map id, so the map id is present whether the cave is open or
        /// closed.
        /// </summary>
        public bool m_isOpen;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_Goblin_Open_State msg = new GS2U_Goblin_Open_State();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_Goblin_Open_State;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_mapID = MessageSerializer.Read_UInt32(reader);
            m_isOpen = MessageSerializer.Read_Boolean(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
