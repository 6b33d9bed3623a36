/*
 * Reads an incoming message: the static Create builds an instance and fills it through
 * Deserialize, which reads one unsigned 32-bit damage value from the reader.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The damage the player has done to the boss in the boss battle.
    /// </summary>
    public class UpdataHurtToBoss : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_UpdataHurtToBoss;
        public uint m_hurt;

        public static BaseMessage Create(BinaryReader s)
        {
            UpdataHurtToBoss msg = new UpdataHurtToBoss();
            // Create drops the byte count that Deserialize returns and passes back only the filled
            // message.
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_UpdataHurtToBoss;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_hurt = MessageSerializer.Read_UInt32(reader);
            // The bytes consumed are the change in the reader's position, so the stream must
            // report Position.
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
