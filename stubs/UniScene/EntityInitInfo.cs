// Plain stand-in for UniScene.EntityInitInfo, what a world object is created from.
namespace UniScene
{
    public class EntityInitInfo
    {
        public ulong m_id;
    }
}
