using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The seconds left in the current stage of the HD battle, shown on the cross-server stage panel.
    /// </summary>
    public class GS2U_HDBattleCD : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_HDBattleCD;
        public uint m_time;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_HDBattleCD msg = new GS2U_HDBattleCD();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_HDBattleCD;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_time = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
