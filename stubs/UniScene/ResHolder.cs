// Plain stand-in for UniScene.ResHolder, a handle to a loading model: valid once given a path.
namespace UniScene
{
    public class ResHolder
    {
        public readonly string path;

        public ResHolder(string path)
        {
            this.path = path;
        }

        public static implicit operator bool(ResHolder res)
        {
            return res != null && !string.IsNullOrEmpty(res.path);
        }
    }
}
