/*
 * Sends a request with no fields, so only the message type from GetId tells the server what to do.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Refines every slot at the lowest level one level.
    /// </summary>
    public class U2GS_EquipRefineOneKey : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_EquipRefineOneKey;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EquipRefineOneKey;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            // Nothing is written, so this always returns 0.
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
