using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// The players of a cross-server arena match; the client opens the arena info panel with it.
    /// </summary>
    public class GS2U_ArenaRoleList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ArenaRoleList;

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ArenaRoleList msg = new GS2U_ArenaRoleList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ArenaRoleList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
