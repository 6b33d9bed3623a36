using Network.Messages;

namespace Network
{
    /// <summary>Handles one received message.</summary>
    public delegate void NetMessageHandler(BaseMessage msg);
}
