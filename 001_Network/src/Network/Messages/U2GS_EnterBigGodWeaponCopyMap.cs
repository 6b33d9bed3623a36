/*
 * Asks to enter an artifact copy map. Serialize writes the map id through MessageSerializer and
 * returns the bytes it wrote, while GetId and ID give the message type.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to enter the artifact copy map of that id.
    /// </summary>
    public class U2GS_EnterBigGodWeaponCopyMap : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_EnterBigGodWeaponCopyMap;
        /// <summary>
        /// This map id is a uint, while U2GS_CompleteWarriorTrail carries its map id as a ushort,
        /// so each message uses its own write helper.
        /// </summary>
        public uint m_mapID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_EnterBigGodWeaponCopyMap;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_mapID);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
