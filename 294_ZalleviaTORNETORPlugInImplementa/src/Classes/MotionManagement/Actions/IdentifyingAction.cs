/*
 * Starts identification. With cyclic calls suspended, it prepares commissioning mode, sets the
 * identification mode and mass flags, commits them, starts the motion and enters an identifying
 * running state. A device error on any step becomes a StartMotionException with a translated
 * message. Lost control is only logged and leaves the state unchanged. Cyclic calls resume in
 * finally on every path.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class IdentifyingAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);

                Motion.SuspendCyclicAsyncCalls();
                
                PrepareStart(IOBytesParameterManager.ModeOfOperation.Commissioning);
                IOBytes.SetIdentificationMode();
                IOBytes.SetIdentificationMass();
                CommitSettings();

                // Reached only after CommitSettings succeeded, because a failed commit throws
                // first.
                StartMotion();
                
                Motion.ChangeState(new RunningState(Motion, CMAXVarsT.MotionModeEnum.Identifying));
            }
            catch (DeviceErrorException e)
            {
                logger.Error("Failed to start identification.", e);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartIdentificationFailed.TranslatedMsg + Environment.NewLine + e.Message, e);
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
