// Plain stand-in for UniScene.ActionCmdController, what turns commands into a world object's
// actions: it keeps whether an action runs.
namespace UniScene
{
    public class ActionCmdController
    {
        public bool actionRunning;

        public void StopAction()
        {
            actionRunning = false;
        }

        public bool IsActionExecuting()
        {
            return actionRunning;
        }

        /// <summary>Drops the commands waiting to run.</summary>
        public void Clear()
        {
        }
    }
}
