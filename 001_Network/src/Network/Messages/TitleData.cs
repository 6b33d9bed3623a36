namespace Network.Messages
{
    /// <summary>
    /// A record that MessageSerializer reads and writes; no file reads its fields, so it carries none.
    /// </summary>
    public class TitleData : SerializeAble
    {
    }
}
