/*
 * Starts a movement test in commissioning mode. It prepares that mode, sets the movement-test flag
 * and commits. StartMotion then raises the start flag, and the motion moves into a RunningState in
 * MovementTest mode. Device errors are wrapped in a translated StartMotionException, a
 * lost-control exception is only logged, and cyclic asynchronous calls are resumed on every exit.
 */
using System;
using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.Connector;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class MovementTestAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);
                
                Motion.SuspendCyclicAsyncCalls();

                PrepareStart(IOBytesParameterManager.ModeOfOperation.Commissioning);

                // The movement-test flag is committed by itself, before StartMotion adds the start
                // flag in a later commit.
                IOBytes.SetMovementTestMode();
                CommitSettings();

                StartMotion();

                // The state changes only after StartMotion has committed without a device error.
                Motion.ChangeState(new RunningState(Motion, CMAXVarsT.MotionModeEnum.MovementTest));
            }
            catch (DeviceErrorException ex)
            {
                logger.Error("Failed to start movement test.", ex);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartMovementTestFailed.TranslatedMsg + Environment.NewLine + ex.Message, ex);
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
