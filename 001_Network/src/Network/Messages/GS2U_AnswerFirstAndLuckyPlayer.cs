using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The names of the players who answered first and the lucky ones in the last question round.
    /// </summary>
    public class GS2U_AnswerFirstAndLuckyPlayer : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_AnswerFirstAndLuckyPlayer;
        public List<string> m_playerName;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AnswerFirstAndLuckyPlayer msg = new GS2U_AnswerFirstAndLuckyPlayer();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AnswerFirstAndLuckyPlayer;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_playerName = MessageSerializer.ReadList_String(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
