namespace Network.Messages
{
    /// <summary>
    /// A message between client and server. GS2U messages only deserialize and U2GS messages only
    /// serialize, so both directions keep SerializeAble's empty defaults.
    /// </summary>
    public abstract class BaseMessage : SerializeAble
    {
        public abstract MessageType GetId();
    }
}
