/*
 * Switches the motion straight into an IO-direct running state after the base action binds it,
 * with no device writes here.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class IODirectAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            base.Run(motion);
            Motion.ChangeState(new IODirectRunningState(Motion, CMAXVarsT.MotionModeEnum.IODirect));
        }
    }
}
