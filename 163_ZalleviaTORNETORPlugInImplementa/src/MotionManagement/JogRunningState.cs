using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement
{
    #region  JogRunningState

    /// <summary>
    /// Handles a running jog motion.
    /// </summary>
    public class JogRunningState : RunningState
    {
        /// <summary>
        /// Initializes a new JogRunningState instance.
        /// </summary>
        /// <param name="motion">the current motion</param>
        /// <param name="mode">the mode of the current motion</param>
        public JogRunningState(Motion motion, CMMOBaseVarsT.MotionModeEnum mode)
            : base(motion, mode)
        {
        }
        /// <summary>
        /// Finalizes a JogRunningState instance.
        /// </summary>
        ~JogRunningState()
        {
            // The finalizer releases only unmanaged resources, which is the usual disposing=false
            // path.
            this.Dispose(false);
        }

        /// <summary>
        /// Runs the given action if it is a jog action.
        /// </summary>
        /// <param name="action">the action to run</param>
        internal override void Start(IMotionAction action)
        {
            // Only jog actions allowed
            if (action is JogLeftAction || action is JogRightAction)
            {
                action.Run(Motion);
            }
        }
    }

    #endregion
}
