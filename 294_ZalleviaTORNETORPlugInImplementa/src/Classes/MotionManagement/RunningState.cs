/*
 * State for an axis in motion. Construction clears motion-complete, starts polling device status,
 * subscribes to the device's MotionComplete change and marks the axis moving with the given mode.
 * Stop resets output bytes, keeping enable and brake, and commits them. When the completion event
 * fires, the handler resets outputs according to the active mode of operation, commits them and
 * returns the motion to StoppedState under startStopLock. Dispose removes the subscription, and
 * Start is inherited as a no-op.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    public class RunningState : MotionState
    {
        public RunningState(Motion motion, CMAXVarsT.MotionModeEnum mode) : base(motion)
        {
            // Motion-complete is reset and polling started before the handler is attached and the
            // moving flag is published.
            Motion.IOBytes.ResetMotionComplete();
            Motion.StartObservingDeviceStatus();
            ((IDrivesVarsT) Motion.Params).Drives.Device.Status.MotionComplete.AsyncValueChanged += OnMotionComplete;
            SetMoving(true, mode);
        }

        internal override void Stop()
        {
            try
            {
                Motion.SuspendCyclicAsyncCalls();

                Motion.IOBytes.ResetOutputBytesKeepingEnableAndBrake();
                Motion.CommitSettings();
            }
            catch (DeviceErrorException e)
            {
                // A device error fails the stop only while the open flag is set; otherwise the
                // drive is treated as already stopped and the error is logged at info level.
                if (Motion.IOBytes.IsOpenFlagSet)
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
                // Lost control is logged and not thrown; polling resumes on every path.
                Motion.ResumeCyclicAsyncCalls();
            }
        }

        public override void Dispose()
        {
            ((IDrivesVarsT) Motion.Params).Drives.Device.Status.MotionComplete.AsyncValueChanged -= OnMotionComplete;
            base.Dispose();
        }

        private void OnMotionComplete(object sender, EventArgs e)
        {
            lock (Motion.startStopLock)
            {
                // Polling stops first, and the whole handler holds startStopLock so it cannot
                // interleave with a Start or Stop on the same motion.
                Motion.StopObservingDeviceStatus();
                try
                {
                    // Record-selection and direct modes also keep the stop bit when resetting;
                    // every other mode keeps only enable and brake.
                    switch (Motion.IOBytes.ActiveModeOfOperation)
                    {
                        case IOBytesParameterManager.ModeOfOperation.RecordSelection:
                        case IOBytesParameterManager.ModeOfOperation.DirectMode:
                            Motion.IOBytes.ResetOutputBytesKeepingEnableBrakeAndStop();
                            break;
                        default:
                            Motion.IOBytes.ResetOutputBytesKeepingEnableAndBrake();
                            break;
                    }
                    try
                    {
                        // Communication failures from the commit are swallowed, and device errors
                        // and lost control are logged by the outer catches, so the state change
                        // below happens on each of these paths.
                        Motion.CommitSettings();
                    }
                    catch (CommunicationMethodExecutionException)
                    {
                        //do not throw this exception for motion complete
                    }                 
                }
                catch (DeviceErrorException e1)
                {
                    logger.Error("Can't reset output bytes at motion complete.", e1);
                }
                catch (TORNETORControlLostException)
                {
                    logger.Error("TORNETOR control lost.");
                }

                // Replacing the state disposes this one, which unhooks the handler that is running
                // now.
                Motion.ChangeState(new StoppedState(Motion));
            }
        }
    }
}
