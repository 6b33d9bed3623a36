// Plain stand-in for UniScene.EntityFSM, a world object's state machine: it keeps its current
// state, and the states it has (by number) that the world sets.
using System.Collections.Generic;

namespace UniScene
{
    public class EntityFSM
    {
        public EntityState state;
        public readonly HashSet<uint> states = new HashSet<uint>();

        public bool TryTransTo(EntityState to)
        {
            state = to;
            return true;
        }

        public bool IsExistState(uint id)
        {
            return states.Contains(id);
        }
    }
}
