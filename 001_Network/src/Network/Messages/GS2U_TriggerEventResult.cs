/*
 * Reads the egg event id as a single UInt32. Create makes the message and fills it through
 * Deserialize.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The egg event (by id) whose reward the client shows.
    /// </summary>
    public class GS2U_TriggerEventResult : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_TriggerEventResult;
        public uint m_eventID;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TriggerEventResult msg = new GS2U_TriggerEventResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TriggerEventResult;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_eventID = MessageSerializer.Read_UInt32(reader);
            // Returns 4 on success; a stream that ends first makes ReadUInt32 throw instead.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
