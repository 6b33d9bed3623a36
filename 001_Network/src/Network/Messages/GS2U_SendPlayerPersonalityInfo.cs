/*
 * Reads the personality page the server sends off a BinaryReader. Create builds an empty message
 * and fills it through Deserialize, which reads each field in declaration order with the
 * MessageSerializer primitives. That order is the wire layout, so moving one read shifts every
 * field after it. Deserialize returns the bytes it consumed: with four empty strings and two empty
 * lists that is 4 + 8 + 4 × 2 + 2 × 2 = 24.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The role's personality page: praise count, end of its ban, birthday, location, star sign, signature, tags and impressions.
    /// </summary>
    public class GS2U_SendPlayerPersonalityInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_SendPlayerPersonalityInfo;
        public uint m_praiseNum;
        public ulong m_forbiddenTime;
        public string m_birthday = string.Empty;
        public string m_location = string.Empty;
        public string m_starSign = string.Empty;
        public string m_sign = string.Empty;
        /// <summary>
        /// Null rather than empty when the list count read is 0 or less, because ReadList returns
        /// null then; the same holds for m_impressions, so check both before iterating.
        /// </summary>
        public List<string> m_tags;
        public List<ImpressionInfo> m_impressions;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_SendPlayerPersonalityInfo msg = new GS2U_SendPlayerPersonalityInfo();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_SendPlayerPersonalityInfo;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_praiseNum = MessageSerializer.Read_UInt32(reader);
            m_forbiddenTime = MessageSerializer.Read_UInt64(reader);
            m_birthday = MessageSerializer.Read_String(reader);
            m_location = MessageSerializer.Read_String(reader);
            m_starSign = MessageSerializer.Read_String(reader);
            m_sign = MessageSerializer.Read_String(reader);
            m_tags = MessageSerializer.ReadList_String(reader);
            m_impressions = MessageSerializer.ReadList_ImpressionInfo(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
