/*
 * Starts jogging in the positive Y direction; the mode is selected only after the clear pulse and
 * quick stop bit have been committed, and the running state is entered only after Start succeeded.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions {
    /// <summary>
    /// When TORNETOR control is lost, Run returns quietly and the state stays stopped.
    /// </summary>
    public class JogRightYAction : MotionAction {

        public override void Run(Motion motion) {
            try {
                base.Run(motion);
                PrepareStart(CMMOBaseVarsT.ModeOfOperationEnum.JoggingPositiveY);
                StartMotion();            
                Motion.ChangeState(new RunningState(Motion, CMMOBaseVarsT.MotionModeEnum.Jogging));            
            } catch (DeviceErrorException e) {
                Logger.Error("Failed to start jogging.", e);
                // The thrown exception keeps the device failure as inner exception and appends its
                // message to the start failure text.
                throw new StartMotionException("Start jogging failed!" + Environment.NewLine + e.Message, e);
            } catch (TornetorControlLostException) {
                Logger.Error("TORNETOR control lost.");
            }
        }
    }
}
