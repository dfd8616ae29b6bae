/*
 * A running state that runs only ManualMoveToPositionAction while moving, passing it straight to
 * the action; any other action is ignored with no message.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    public class MovingManualRunningState : RunningState
    {
        public MovingManualRunningState(Motion motion, CMAXVarsT.MotionModeEnum mode) : base(motion, mode)
        {
        }

        internal override void Start(IMotionAction action)
        {
            if (action is ManualMoveToPositionAction)
            {
                action.Run(Motion);
            }
        }
    }
}
