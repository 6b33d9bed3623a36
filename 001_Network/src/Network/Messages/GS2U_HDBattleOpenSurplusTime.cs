using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The remaining seconds of the HD battle, which the client gives to the sky city guard logic.
    /// </summary>
    public class GS2U_HDBattleOpenSurplusTime : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_HDBattleOpenSurplusTime;
        public uint m_surplusTime;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_HDBattleOpenSurplusTime msg = new GS2U_HDBattleOpenSurplusTime();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_HDBattleOpenSurplusTime;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_surplusTime = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
