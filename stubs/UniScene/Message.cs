// Plain stand-in for UniScene.Message and MessageId, the messages the scene sends its objects.
namespace UniScene
{
    public enum MessageId
    {
        EnterScene,
        RefleshObject,
    }

    public class Message
    {
        public MessageId msgId;
    }
}
