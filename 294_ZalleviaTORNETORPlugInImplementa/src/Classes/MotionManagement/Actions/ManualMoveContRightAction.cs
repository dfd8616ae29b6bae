/*
 * Starts continuous positive-direction jogging. After the shared MotionAction setup it suspends
 * cyclic asynchronous calls, puts the output bytes into record-selection mode, sets the positive
 * jogging flag and commits. It then moves the motion into a jogging RunningState. A
 * DeviceErrorException becomes a translated StartMotionException, and a lost-control exception is
 * only logged.
 */
using System;
using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Connector;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class ManualMoveContRightAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);

                // Cyclic asynchronous calls are suspended while the output bytes are rebuilt, and
                // the finally block always resumes them.
                Motion.SuspendCyclicAsyncCalls();

                PrepareStart(IOBytesParameterManager.ModeOfOperation.RecordSelection);

                IOBytes.SetJoggingPositive();
                CommitSettings();

                Motion.ChangeState(new RunningState(Motion, CMAXVarsT.MotionModeEnum.Jogging));
            }
            catch (DeviceErrorException ex)
            {
                logger.Error("Failed to start right jogging.", ex);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartJoggingFailed.TranslatedMsg + Environment.NewLine + ex.Message, ex);
            }
            catch (TORNETORControlLostException)
            {
                // This catch does not rethrow, so Run returns normally and no state change takes
                // place.
                logger.Error("TORNETOR control lost.");
            }
            finally
            {
                // This runs on every exit path, including the logged control-lost case and the
                // rethrown StartMotionException.
                Motion.ResumeCyclicAsyncCalls();
            }
        }
    }
}
