using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// All the goods of one of the role's containers (a Goods.ContainerType), replacing what the client had of it, and its slots.
    /// </summary>
    public class GS2U_ContainerGoods : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ContainerGoods;
        public byte m_container;
        public List<GoodsItem> m_goods;
        public byte m_capacity;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ContainerGoods msg = new GS2U_ContainerGoods();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ContainerGoods;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            m_container = MessageSerializer.Read_Byte(reader);
            m_goods = MessageSerializer.ReadList_GoodsItem(reader);
            m_capacity = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
