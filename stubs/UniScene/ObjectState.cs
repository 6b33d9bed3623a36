// Plain stand-in for UniScene.ObjectState, a state of a world object's state machine.
namespace UniScene
{
    public class ObjectState
    {
        public readonly uint id;

        public ObjectState(uint id)
        {
            this.id = id;
        }
    }
}
