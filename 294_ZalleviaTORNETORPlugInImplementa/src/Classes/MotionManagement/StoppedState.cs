/*
 * Idle state: construction clears the moving flag and sets mode None, and Start runs any action,
 * which then switches to its own state. Stop still resets outputs, keeping enable and brake, and
 * commits them. It swallows communication failures, logs device errors and lost control, and
 * resumes cyclic polling in finally.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    public class StoppedState : MotionState
    {
        public StoppedState(Motion motion) : base(motion)
        {
            SetMoving(false, CMAXVarsT.MotionModeEnum.None);
        }

        internal override void Start(IMotionAction action)
        {
            // No fault check happens here; Motion.Start has already applied the FAULT and clamping
            // checks when requested.
            action.Run(Motion);
        }

        internal override void Stop()
        {
            try
            {
                Motion.SuspendCyclicAsyncCalls();

                Motion.IOBytes.ResetOutputBytesKeepingEnableAndBrake();
                Motion.CommitSettings();
            }
            catch (CommunicationMethodExecutionException)
            {
                //Do not throw an exception.
            }
            catch (DeviceErrorException e)
            {
                logger.Info("Motion could already be stopped because of ERROR or missing ENABLED.", e);
            }
            catch (TORNETORControlLostException)
            {
                logger.Error("TORNETOR control lost.");
            }
            finally
            {
                Motion.ResumeCyclicAsyncCalls();
            }
        }
    }
}
