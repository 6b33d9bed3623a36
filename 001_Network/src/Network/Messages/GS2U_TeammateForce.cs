/*
 * Reads one teammate's force as two UInt64 values, the player id first and the force second;
 * swapping the reads would swap their meanings. Create builds the message and fills it through
 * Deserialize.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A teammate's force.
    /// </summary>
    public class GS2U_TeammateForce : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_TeammateForce;
        public ulong m_playerID;
        public ulong m_force;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TeammateForce msg = new GS2U_TeammateForce();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TeammateForce;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_playerID = MessageSerializer.Read_UInt64(reader);
            m_force = MessageSerializer.Read_UInt64(reader);
            // Always 16, two 8-byte reads.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
