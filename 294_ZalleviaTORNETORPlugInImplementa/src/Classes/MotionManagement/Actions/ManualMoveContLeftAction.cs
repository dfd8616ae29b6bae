/*
 * Starts continuous jogging in the negative direction in record-selection mode. The negative jog
 * flag is set and committed with cyclic calls suspended, and the motion then enters a jogging
 * running state without a StartMotion call. Device errors become a StartMotionException with a
 * translated message, lost control is only logged, and cyclic calls resume in finally.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class ManualMoveContLeftAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);
                
                Motion.SuspendCyclicAsyncCalls();
                
                PrepareStart(IOBytesParameterManager.ModeOfOperation.RecordSelection);
                IOBytes.SetJoggingNegative();
                CommitSettings();
                
                Motion.ChangeState(new RunningState(Motion, CMAXVarsT.MotionModeEnum.Jogging));
            }
            catch (DeviceErrorException e)
            {
                logger.Error("Failed to start left jogging.", e);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartJoggingFailed.TranslatedMsg + Environment.NewLine + e.Message, e);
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
