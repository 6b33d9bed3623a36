/*
 * A client-to-server request that only has Serialize: it writes the map id and then the waypoint
 * name, and returns the number of bytes written.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Asks to move the role to that map, at the named waypoint.
    /// </summary>
    public class C2S_ChangeMap : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_C2S_ChangeMap;
        public uint m_mapId;
        /// <summary>
        /// Empty by default, so a request sent without setting a waypoint still has a string to
        /// write.
        /// </summary>
        public string m_waypointName = string.Empty;

        public override MessageType GetId()
        {
            return MessageType.MSG_C2S_ChangeMap;
        }

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_mapId);
            MessageSerializer.Write_String(writer, m_waypointName);
            return (int)(writer.BaseStream.Position - beginPos);
        }
    }
}
