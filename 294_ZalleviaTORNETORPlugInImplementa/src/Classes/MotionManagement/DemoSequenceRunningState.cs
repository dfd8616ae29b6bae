/*
 * Runs a demo sequence on one axis, moving to a list of stored positions one after another on a
 * background thread. The constructor copies the axis's demo sequence, rejects it if any referenced
 * position-table entry is invalid, hidden or inactive, and then starts the thread. For each item,
 * the thread drives the device to the record and waits until OnMotionComplete sets a shared flag.
 * It then waits out the item's delay and repeats the whole list if asked to. Stop ends the thread
 * and resets the outputs. Whichever way the thread ends, the motion is switched to StoppedState.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Timers;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    /// <summary>
    /// State in which the motion is in DemoSequence mode.
    /// </summary>
    public class DemoSequenceRunningState : MotionState
    {
        /// <summary>
        /// Filled once in the constructor; an item's place in this list is the index sent with
        /// SetPositionFocusCommand.
        /// </summary>
        private DemoModeItemCollection sequence = new DemoModeItemCollection();
        /// <summary>
        /// Used as a one-shot timer whose Enabled flag alone marks that a delay is still running;
        /// no Elapsed handler is attached here.
        /// </summary>
        private System.Timers.Timer delayTimer;

        private bool repeat;
        /// <summary>
        /// Polling interval in milliseconds while a delay runs.
        /// </summary>
        private const int c_delayTime = 100;
        /// <summary>
        /// Each join waits up to 5000 ms, so a stuck thread is aborted after about 10 seconds.
        /// </summary>
        private const int c_threadJoinTimeOut = 5000;
        private const int c_waitforMotionCompleteTime = 100;

        /// <summary>
        /// Shared between the sequence thread and the caller of Stop, so access goes through the
        /// locked Running property.
        /// </summary>
        private bool running;
        private Thread thread;
        /// <summary>
        /// Set true by OnMotionComplete on the event's thread and read by the sequence thread,
        /// hence the locked property.
        /// </summary>
        private bool motionComplete;

        /// <summary>
        /// Initializes a new instance of the <see cref="DemoSequenceRunningState"/> class.
        /// </summary>
        /// <param name="motion">The motion.</param>
        /// <param name="repeat">True if the sequence should be repeated forever, otherwise false.</param>
        public DemoSequenceRunningState(Motion motion, bool repeat)
            : base(motion)
        {
            delayTimer = new System.Timers.Timer();
            this.repeat = repeat;

            foreach (CMAXVarsT.ITypeSequenceItemT item in this.Motion.Params.CMAX.Axis[this.Motion.AxisIndex].DemoMode.SequenceList)
            {
                sequence.Add(new DemoModeItem(item, this.Motion.ServiceProvider));
            }            

            // Check positions
            ArrayList invalidPositions = new ArrayList();

            foreach (DemoModeItem demoModeItem in sequence)
            {
                // Item positions are 1-based and the position table is 0-based. Position 3 reads
                // PositionTable[2].
                int position = demoModeItem.Position - 1;

                Variable posDriveTargetVar = this.Motion.Params.CMAX.Axis[this.Motion.AxisIndex].PositionTable[position].GetVar();
                bool valid = posDriveTargetVar.Valid;
                bool displayEnabled = this.Motion.Params.CMAX.Axis[this.Motion.AxisIndex].PositionTable[position].DisplayEnable.Value;
                bool positionActive = this.Motion.Params.CMAX.Axis[this.Motion.AxisIndex].PositionTable[position].Active.Value;

                if (!valid || displayEnabled == false || !positionActive)
                {
                    // The 1-based number is stored once even if several items use it. Invalid
                    // items at positions 2, 5 and 2 give the list "2, 5".
                    if (!invalidPositions.Contains(position + 1))
                        invalidPositions.Add(position + 1);
                }
            }

            if (invalidPositions.Count > 0)
            {
                StringBuilder strInvalidPositions = new StringBuilder(invalidPositions.Count * 2);
                bool first = true;
                foreach (int position in invalidPositions)
                {
                    if (first)
                    {
                        strInvalidPositions.Append(position);
                        first = false;
                    }
                    else
                    {
                        strInvalidPositions.Append(", " + position);
                    }
                }

                // The translated message is the format string and the joined numbers its argument.
                // Throwing here means no thread is started.
                throw new PositionInvalidException(string.Format(CultureInfo.InvariantCulture, this.Motion.Translations.MotionExceptionPositionInvalidInDemoMode.TranslatedMsg, strInvalidPositions.ToString()));
            }

            this.StartSequence();
        }

        /// <summary>
        /// Gets or sets a value indicating whether [running].
        /// </summary>
        /// <value><c>true</c> if [running]; otherwise, <c>false</c>.</value>
        private bool Running
        {
            get
            {
                lock (this)
                {
                    return this.running;
                }
            }

            set
            {
                lock (this)
                {
                    this.running = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [motion complete].
        /// </summary>
        /// <value><c>true</c> if [motion complete]; otherwise, <c>false</c>.</value>
        private bool MotionComplete
        {
            get
            {
                lock (this)
                {
                    return this.motionComplete;
                }
            }

            set
            {
                lock (this)
                {
                    this.motionComplete = value;
                }
            }
        }

        /// <summary>
        /// Starts the process for positioning.
        /// </summary>
        private void StartSequence()
        {
            // Start thread to execute positioning
            this.SetMoving(true, CMAXVarsT.MotionModeEnum.DemoSequence);
            // A background thread does not keep the process alive if the application exits while a
            // demo runs.
            this.thread = new Thread(new ThreadStart(Run));
            this.thread.Name = "SequenceThread";
            this.thread.IsBackground = true;
            this.thread.Start();
        }

        /// <summary>
        /// Stop the sequence.
        /// </summary>
        private void StopSequence()
        {
            logger.Log(LogLevel.Debug, "StopSequence()");
            if (thread != null)
            {
                Running = false;
                // Running = false lets the loops exit on their next check. Interrupt then breaks a
                // Thread.Sleep with ThreadInterruptedException, and Abort is the last resort.
                if (!thread.Join(c_threadJoinTimeOut))
                {
                    thread.Interrupt();
                    if (!thread.Join(c_threadJoinTimeOut))
                    {
                        thread.Abort();
                    }
                }
                thread = null;
            }
        }

        /// <summary>
        /// Runs the sequence.
        /// </summary>
        public void Run()
        {
            try
            {
                try
                {
                    logger.Debug("DemoSequenceThread started");
                    this.Running = true;                    

                    bool continueSequence;
                    do
                    {
                        // Checking Running here ends a pass before the next item once a stop is
                        // requested.
                        for (int i = 0; i < this.sequence.Count && this.Running; i++)
                        {
                            this.Motion.SendCommand("SetPositionFocusCommand", new CommandEventArgs(i));
                            DemoModeItem item = this.sequence[i];

                            // Cleared before positioning so only the completion of this item can
                            // end the wait below.
                            this.MotionComplete = false;
                            this.StartPositioning(item.Position);

                            while (this.MotionComplete == false && this.Running)
                            {
                                Thread.Sleep(c_waitforMotionCompleteTime);
                            }

                            // Without repeat, the delay is skipped after the last item. With three
                            // items, delays follow items 0 and 1 only. With repeat, the last item
                            // also waits before the list starts again.
                            if (this.repeat || i != this.sequence.Count - 1)
                            {
                                // DelayTime times 1000 gives the interval in milliseconds, e.g. 2
                                // gives 2000 ms. A value of 0 starts no timer, so Enabled stays
                                // false and the wait below is skipped.
                                this.StartTimer((long)item.DelayTime * 1000);

                                // The wait also ends as soon as the device stops reporting that
                                // TORNETOR has control and operation is enabled.
                                while (this.delayTimer.Enabled && this.Running && Motion.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value)
                                {
                                    Thread.Sleep(c_delayTime);
                                }

                                // Stops the timer when the wait was left early because of a stop
                                // request or a lost enable status.
                                this.StopTimer();
                            }
                        }
                        
                        continueSequence = this.repeat && this.Running && Motion.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
                    }
                    while (continueSequence);
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Error during demo mode execution!", ex);
                }
                catch (ThreadInterruptedException)
                {
                    // do nothing
                }
                catch (TORNETORControlLostException)
                {
                    // Caught before ExecuteMotionException, which this exception derives from, so
                    // losing control is only logged and no error dialog is shown.
                    logger.Log(LogLevel.Info, "TORNETOR control lost.");
                }
                catch (ExecuteMotionException exemEx)
                {
                    logger.Error("Error during demo mode execution!", exemEx);
                    this.Motion.ShowErrorDialogAsync(exemEx.Message, exemEx);
                }
            }
            catch (ThreadAbortException taex)
            {
                // Cancels the automatic rethrow of the abort at the end of the catch block, so the
                // thread finishes normally after the finally block.
                Thread.ResetAbort();
                logger.Log(LogLevel.Info, "DemoSequence thread aborted.", taex);
            }
            finally
            {
                this.StopTimer();
                // Every way out of the thread, including errors and aborts, leaves the motion in
                // StoppedState.
                this.Motion.ChangeState(new StoppedState(this.Motion));
                logger.Debug("Thread stopped");
            }
        }

        /// <summary>
        /// Starts the timer.
        /// </summary>
        /// <param name="milliSeconds">The milli seconds.</param>
        private void StartTimer(long milliSeconds)
        {
            // Intervals of zero or less are never assigned, since Timer.Interval only accepts
            // positive values.
            if (milliSeconds > 0)
            {
                this.delayTimer.Interval = milliSeconds;
                // With AutoReset off, the timer fires once and then reports Enabled as false,
                // which ends the delay loop in Run.
                this.delayTimer.AutoReset = false;
                this.delayTimer.Start();
            }
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        private void StopTimer()
        {
            this.delayTimer.Stop();
        }

        /// <summary>
        /// Starts the positioning.
        /// </summary>
        /// <param name="recordNumber">The record number.</param>
        private void StartPositioning(int recordNumber)
        {
            try
            {
                // record number must be greater than zero.
                CodeByDesign.Assert(recordNumber > 0, "Invalid record number.");

                // Cyclic calls stay suspended while the outputs are changed and are resumed in the
                // finally block even when a step throws.
                this.Motion.SuspendCyclicAsyncCalls();
                this.Motion.IOBytes.ResetOutputBytesKeepingEnableBrakeAndStop();
                // Each output change is committed before the next one is made, so stop, mode,
                // record number and start reach the device as separate steps in this order.
                this.Motion.CommitSettings();

                if (!this.Motion.IOBytes.IsOpenFlagSet)
                {
                    this.Motion.IOBytes.SetStop();
                    this.Motion.CommitSettings();
                }

                this.Motion.IOBytes.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.RecordSelection);
                this.Motion.CommitSettings();

                this.Motion.IOBytes.SetRecordNumber(recordNumber);
                this.Motion.CommitSettings();

                this.Motion.IOBytes.SetStart();
                this.Motion.CommitSettings();

                // The motion-complete state is reset before observation starts and the handler is
                // attached.
                this.Motion.IOBytes.ResetMotionComplete();

                this.Motion.StartObservingDeviceStatus();
                // Attached once per positioning and removed again either by OnMotionComplete or by
                // Stop.
                this.Motion.Params.Drives.Device.Status.MotionComplete.AsyncValueChanged += OnMotionComplete;
            }
            catch (DeviceErrorException e)
            {
                logger.Error("Failed to start demo mode.", e);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartPositioningInDemoModeFailed.TranslatedMsg + Environment.NewLine + e.Message, e);
            }
            finally
            {
                this.Motion.ResumeCyclicAsyncCalls();
            }
        }

        /// <summary>
        /// Gets called when Stop event occurs.
        /// </summary>
        internal override void Stop()
        {
            try
            {
                // The thread is ended first so it cannot start another record after the outputs
                // below have been reset.
                StopSequence();
                this.Motion.SuspendCyclicAsyncCalls();
                this.Motion.Params.Drives.Device.Status.MotionComplete.AsyncValueChanged -= OnMotionComplete;
                // Unlike the resets in StartPositioning and OnMotionComplete, this one does not
                // keep the stop bit.
                this.Motion.IOBytes.ResetOutputBytesKeepingEnableAndBrake();                
                this.Motion.CommitSettings();
            }
            catch (DeviceErrorException e)
            {
                // A device error is rethrown only while the open flag is set; otherwise it is
                // silently ignored.
                if (this.Motion.IOBytes.IsOpenFlagSet)
                {
                    logger.Error("Failed to stop demo mode.", e);
                    throw new StopMotionException(Motion.Translations.MotionExceptionStopDemoModeFailed.TranslatedMsg + Environment.NewLine + e.Message, e);
                }
            }
            catch (TORNETORControlLostException)
            {
                logger.Error("TORNETOR control lost.");
            }
            finally
            {
                this.Motion.ResumeCyclicAsyncCalls();
            }
        }

        /// <summary>
        /// Called when motion complete happens.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnMotionComplete(object sender, EventArgs e)
        {
            try
            {   
                // Set before the remaining steps, so the wait loop in Run ends even if resetting
                // the outputs fails.
                this.MotionComplete = true;

                // Detaching here makes the handler act at most once per StartPositioning call.
                this.Motion.Params.Drives.Device.Status.MotionComplete.AsyncValueChanged -= OnMotionComplete;
                this.Motion.StopObservingDeviceStatus();
                this.Motion.IOBytes.ResetOutputBytesKeepingEnableBrakeAndStop();
                this.Motion.CommitSettings();
            }
            catch (CommunicationMethodExecutionException)
            {
                // do nothing - this error can be ignored
            }
            catch (DeviceErrorException ex)
            {
                logger.Error("Failed to stop demo mode.", ex);
                throw new MotionCompleteException(Motion.Translations.MotionExceptionResetOutputBytesAtMotionCompleteFailed.TranslatedMsg + Environment.NewLine + ex.Message, ex);
            }
            catch (TORNETORControlLostException)
            {
                logger.Error("TORNETOR control lost.");
            }
        }
    }
}
