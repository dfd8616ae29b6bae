using System;

using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions
{
    /// <summary>
    /// Defines a jog right action.
    /// </summary>
    public class JogRightAction : MotionAction
    {
        #region Start motion

        /// <summary>
        /// Run the action.
        /// </summary>
        /// <param name="motion">the object running the action</param>
        public override void Run(Motion motion)
        {
            // A device error is logged and thrown again as StartMotionException; a lost TORNETOR
            // control is only logged and the state stays unchanged.
            try
            {
                base.Run(motion);

                // Prepare the start
                this.PrepareStart(CMMOBaseVarsT.ModeOfOperationEnum.JoggingPositive);

                // Start motion
                this.StartMotion();

                // Change the state
                this.Motion.ChangeState(new JogRunningState(this.Motion, CMMOBaseVarsT.MotionModeEnum.Jogging));
            }
            catch (DeviceErrorException e)
            {
                Logger.Error("Failed to start jogging.", e);
                throw new StartMotionException("Start jogging failed!" + Environment.NewLine + e.Message, e);
            }
            catch (TornetorControlLostException)
            {
                Logger.Error("TORNETOR control lost.");
            }
        }

        #endregion
    }
}
