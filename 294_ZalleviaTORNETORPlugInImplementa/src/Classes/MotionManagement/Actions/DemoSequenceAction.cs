/*
 * Starts a demo sequence: after the base action binds the motion, it pushes the optimization
 * parameters to the device when runtime optimizing mode is on. It then moves the motion into a
 * demo-sequence running state that carries the repeat choice. Unlike the other actions, it neither
 * suspends cyclic calls nor commits output bytes itself.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class DemoSequenceAction : MotionAction
    {
        private readonly bool m_repeat;

        public DemoSequenceAction(bool repeat)
        {
            m_repeat = repeat;
        }

        public override void Run(Motion motion)
        {
            base.Run(motion);

            // The nine write calls run one after another, so every optimization value reaches the
            // device before the state change; with optimizing off, nothing is written.
            if (Motion.Params.Runtime.Mode.Optimizing.Value)
            {
                Motion.ExecuteSyncMethodExtended("WriteOptimizeWorkpieceMass");
                Motion.ExecuteSyncMethodExtended("WriteOptimizeAcceleration");
                Motion.ExecuteSyncMethodExtended("WriteOptimizeDeceleration");

                Motion.ExecuteSyncMethodExtended("WriteOptimizeGainPositionControl");
                Motion.ExecuteSyncMethodExtended("WriteOptimizeDampPositionControl");
                Motion.ExecuteSyncMethodExtended("WriteOptimizeFilterfactorPositionControl");

                Motion.ExecuteSyncMethodExtended("WriteOptimizeGainForceControl");
                Motion.ExecuteSyncMethodExtended("WriteOptimizeDynamicAmplificationForceControl");
                Motion.ExecuteSyncMethodExtended("WriteOptimizeFilterfactorForceControl");
            }

            Motion.ChangeState(new DemoSequenceRunningState(Motion, m_repeat));
        }
    }
}
