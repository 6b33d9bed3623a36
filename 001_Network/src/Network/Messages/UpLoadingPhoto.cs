using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One section of the player's profile photo: how many sections it has, which one this is, and its bytes.
    /// </summary>
    public class UpLoadingPhoto : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_UpLoadingPhoto;
        public int m_sectionNum;
        public int m_sectionIndex;
        public List<byte> m_data;

        public static BaseMessage Create(BinaryReader s)
        {
            UpLoadingPhoto msg = new UpLoadingPhoto();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_UpLoadingPhoto;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_sectionNum = MessageSerializer.Read_Int32(reader);
            m_sectionIndex = MessageSerializer.Read_Int32(reader);
            m_data = MessageSerializer.ReadList_Byte(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
