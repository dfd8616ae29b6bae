using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement
{
    /// <summary>
    /// Running state that accepts positioning and record positioning moves only.
    /// </summary>
    public class DynamicRunningState : RunningState
    {
        #region ' Construction '

        public DynamicRunningState(Motion motion, CMMOBaseVarsT.MotionModeEnum mode)
            : base(motion, mode)
        {
        }

        #endregion

        #region ' public methods '

        /// <summary>
        /// Start the action
        /// </summary>
        /// <param name="action">The action will be executed</param>
        internal override void Start(IMotionAction action)
        {
            // Only PositionAction and RecordPositionAction are run here; any other action passed
            // to this state is silently ignored, so jog or homing requests do nothing while it is
            // active.
            if (action is PositionAction || action is RecordPositionAction)
            {
                action.Run(Motion);
            }
        }
        #endregion
    }
}
