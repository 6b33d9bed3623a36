/*
 * Decodes which warrior trial stage the role is in and its time limit; Deserialize reads two
 * signed 32-bit values, the stage id and then the seconds, and Create wraps construction and
 * decoding.
 */
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The warrior trial stage the role is in and the seconds it has to win it.
    /// </summary>
    public class GS2U_InitWarriorTrialMissionInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_InitWarriorTrialMissionInfo;
        public int m_missionID;
        /// <summary>
        /// Signed, so a negative value can arrive from the stream; nothing here checks the range.
        /// </summary>
        public int m_time;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_InitWarriorTrialMissionInfo msg = new GS2U_InitWarriorTrialMissionInfo();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_InitWarriorTrialMissionInfo;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_missionID = MessageSerializer.Read_Int32(reader);
            m_time = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
