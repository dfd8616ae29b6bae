/*
 * RunningState marks the motion as moving and waits for the device to end it: its constructor
 * subscribes to MotionComplete, RecordSequenceActive, Error and EnableOperation changes, and each
 * handler switches to StoppedState under StartStopLock. Stop only writes the stop bits, and the
 * state change comes from these events. Dispose, triggered by Motion.ChangeState, removes the
 * subscriptions.
 */
using System;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;
using LogLevel=Zallevia.Common.Logging.LogLevel;
using SystemEnvironment = System.Environment;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement {
    public class RunningState : MotionState {
        /// <summary>
        /// Both MotionComplete and RecordSequenceActive feed OnMotionComplete, so the end of a
        /// record sequence is noticed whichever flag changes last.
        /// </summary>
        public RunningState(Motion motion, CMMOBaseVarsT.MotionModeEnum mode) : base(motion) {
            Motion.Params.Drives.Device.Status.MotionComplete.AsyncValueChanged += OnMotionComplete;
            Motion.Params.CmmoBase.Device.Status.RecordSequenceActive.AsyncValueChanged += OnMotionComplete;
            Motion.Params.Drives.Device.Status.Error.AsyncValueChanged += OnError;
			Motion.Params.Drives.Device.Status.EnableOperation.AsyncValueChanged += EnableOperation_ValueChanged;
            SetMoving(true, mode);
        }

		~RunningState() {
			Dispose(false);
		}

        internal override void Stop() {
            try {
                Motion.ControlWord.Start = false;
                Motion.ControlWord.Stop = true;        
                Motion.CommitSettings();        
            } catch (DeviceErrorException e) {
                if (Motion.StateWord.OperationEnabled) { // also covered in StoppedState.Stop()
                    Logger.Error("Failed to stop motion.", e);
                    throw new StopMotionException("Stop motion failed!" + SystemEnvironment.NewLine + e.Message, e);
                } else {
                    Logger.Info("Motion already stopped because of missing ENABLED.", e);
                }
            } catch (TornetorControlLostException) {
                Logger.Error("TORNETOR control lost.");
            }
        }

		#region IDisposable Member

		/// <summary>
		/// Hides the base Dispose; Motion.ChangeState calls through a MotionState reference, which
		/// still reaches the override below through the virtual Dispose(bool).
		/// </summary>
		public new void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Handlers are removed only on explicit dispose; the finalizer path leaves them.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				Motion.Params.Drives.Device.Status.MotionComplete.AsyncValueChanged -= OnMotionComplete;
				Motion.Params.CmmoBase.Device.Status.RecordSequenceActive.AsyncValueChanged -= OnMotionComplete;
				Motion.Params.Drives.Device.Status.Error.AsyncValueChanged -= OnError;
				Motion.Params.Drives.Device.Status.EnableOperation.AsyncValueChanged -= EnableOperation_ValueChanged;
				base.Dispose(disposing);
			}
		}
		#endregion
	    /// <summary>
	    /// Stops only when MotionComplete is true and RecordSequenceActive is false, so
	    /// MotionComplete true with a sequence still active keeps running. If reading the flags
	    /// throws a device or control exception, it is logged and the state still becomes stopped.
	    /// </summary>
	    private void OnMotionComplete(object sender, EventArgs e) {
			lock (Motion.StartStopLock) {
				try {
					if (!Motion.Params.Drives.Device.Status.MotionComplete.Value) {
                        return;
					}
                    if(Motion.Params.CmmoBase.Device.Status.RecordSequenceActive.Value) {
                        return;
                    }
				} catch (DeviceErrorException ex) {
					Logger.Error("Can't reset output bytes at motion complete.", ex);
                    // no abort here, as the motion is completed anyway
				} catch (TornetorControlLostException) {
                    Logger.Error("TORNETOR control lost.");
                }
                Motion.ChangeState(new StoppedState(Motion));
            }
        }

        /// <summary>
        /// The Error value is not inspected, so any change of it ends the running state.
        /// </summary>
        private void OnError(object sender, EventArgs e) {
            lock (Motion.StartStopLock) {
                Motion.ChangeState(new StoppedState(Motion));
            }
        }

		/// <summary>
		/// The value is read before locking, and only a drop to false stops the motion; rising to
		/// true is ignored.
		/// </summary>
		private void EnableOperation_ValueChanged(object sender, EventArgs e) {
			if(!Motion.Params.Drives.Device.Status.EnableOperation.Value) {
				lock (Motion.StartStopLock) {
					Motion.ChangeState(new StoppedState(Motion));
				}
			}
		}
	}
}
