using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    /// <summary>
    /// State in which IO Direct is in OpenLoop operation.
    /// </summary>
    public class IODirectRunningState : MotionState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IODirectRunningState"/> class.
        /// </summary>
        public IODirectRunningState(Motion motion, CMAXVarsT.MotionModeEnum mode)
            : base(motion)
        {
            SetMoving(true, mode);
            // The handler is registered for as long as this state lives. Dispose removes it.
            this.Motion.ServiceProvider.RegCommandHandler("DownloadOutputDataCommandCommand", new CommandEventHandler(OnDownloadOutputDataCommand));
        }

        /// <summary>
        /// Gets called when Stop event occurs.
        /// </summary>
        internal override void Stop()
        {
            try
            {
                this.Motion.SuspendCyclicAsyncCalls();
                this.Motion.IOBytes.ResetOutputBytesKeepingEnableBrakeAndOPM();
                this.Motion.CommitSettings();
            }
            catch (DeviceErrorException e)
            {
                // A device error is reported only while the open flag is set. Otherwise the motion
                // is taken as already stopped.
                if (this.Motion.IOBytes.IsOpenFlagSet)
                {
                    logger.Error("Failed to stop motion.", e);
                    throw new StopMotionException(Motion.Translations.MotionExceptionStopMotionFailed.TranslatedMsg + Environment.NewLine + e.Message, e);
                }
                else
                {
                    logger.Info("Motion already stopped because of missing ENABLED.", e);
                }
            }
            catch (TORNETORControlLostException)
            {
                logger.Error("TORNETOR control lost.");
            }
            finally
            {
                this.Motion.ResumeCyclicAsyncCalls();
                // The state becomes Stopped even when the reset failed and an exception is
                // propagating.
                this.Motion.ChangeState(new StoppedState(this.Motion));
            }
        }

        /// <summary>
        /// Gets called when Abort event occurs.
        /// </summary>
        internal override void Abort()
        {
            // Abort has no effect in this mode. Only Stop resets the outputs.
            return;
        }

        /// <summary>
        /// Releases all resources used by this class.
        /// </summary>
        public override void Dispose()
        {
            // A new delegate built from the same instance method is equal to the registered one,
            // so it identifies it for removal.
            this.Motion.ServiceProvider.UnregCommandHandler("DownloadOutputDataCommandCommand", new CommandEventHandler(OnDownloadOutputDataCommand));
            base.Dispose();
        }

        /// <summary>
        /// Called when [download output data command].
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e">The <see cref="Zallevia.EditorSDK.CommandEventArgs"/> instance containing the event data.</param>
        private void OnDownloadOutputDataCommand(string command, CommandEventArgs e)
        {
            this.Motion.SuspendCyclicAsyncCalls();
            // While the device is still switching operating mode, output bytes 2 to 8 are cleared
            // before they are written.
            if (this.Motion.IOBytes.ActiveModeOfOperation != this.Motion.IOBytes.TargetModeOfOperation)
            {
                this.Motion.IOBytes.ResetOutputBytes2to8();
            }
            try
            {
                // A communication failure is ignored, and cyclic calls are resumed below. Any
                // other exception skips that resume.
                this.Motion.ExecuteSyncMethodExtended("WriteOutputData");
            }
            catch (Zallevia.TORNETOR.PlugInBase.Drives.Exceptions.CommunicationMethodExecutionException)
            {
                // Do not use this.Motion.OutputDataInOperation(). The operation must block until the method in done.
            }
            this.Motion.ResumeCyclicAsyncCalls();
        }
    }
}
