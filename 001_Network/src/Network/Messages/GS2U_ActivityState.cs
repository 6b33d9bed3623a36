/*
 * A server-to-client notice of an activity's phase. Create builds it from the reader, and
 * Deserialize reads the activity id, the map id and the phase, in that order.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The phase an activity (by id) has reached, on its map.
    /// </summary>
    public class GS2U_ActivityState : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ActivityState;
        /// <summary>
        /// A byte, so activity ids can run only from 0 to 255.
        /// </summary>
        public byte m_activityID;
        public uint m_mapID;
        /// <summary>
        /// Also a byte; the phase values themselves are not defined in this class.
        /// </summary>
        public byte m_phase;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ActivityState msg = new GS2U_ActivityState();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ActivityState;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_activityID = MessageSerializer.Read_Byte(reader);
            m_mapID = MessageSerializer.Read_UInt32(reader);
            m_phase = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
