// Plain stand-in for UniScene.EntityState, the states of a world object's state machine.
namespace UniScene
{
    public enum EntityState
    {
        _Begin = 0,
    }
}
