/*
 * MotionState is the base of the motion states: Start and Stop only log unless a state overrides
 * them, Abort clears the Start bit through CommitSettings, and SetMoving publishes the Moving flag
 * and motion mode to the plug-in status. States are created by Motion and its actions and disposed
 * by Motion.ChangeState.
 */
using System;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;
using CommunicationMethodExecutionException=Zallevia.TORNETOR.PlugInBase.Drives.Exceptions.CommunicationMethodExecutionException;
using MethodBase=System.Reflection.MethodBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement {
    public abstract class MotionState : IDisposable {
        /// <summary>
        /// Static in the abstract base, so every state logs through one logger named after
        /// MotionState.
        /// </summary>
        protected static readonly ILogger Logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        private readonly Motion _motion;
	    private bool _disposed;

        protected MotionState(Motion motion) {
            _motion = motion;
        }

	    ~MotionState() {
		    Dispose(false);
	    }

		protected Motion Motion { get { return _motion; } }

        internal virtual void Start(IMotionAction action) {
            Logger.Log(LogLevel.Info, "MotionState.Start does nothing by default.");
        }

        internal virtual void Stop() {
            Logger.Log(LogLevel.Info, "MotionState.Stop does nothing by default.");
        }

        internal virtual void Abort() {
            try {
                // No state change follows; whatever state is current stays current.
                Motion.ControlWord.Start = false;        
                Motion.CommitSettings();
            } catch (DeviceErrorException e) {
                // A device error while operation is still enabled becomes StopMotionException;
                // with operation disabled it is only logged. Lost control is only logged and not
                // rethrown.
                if (Motion.StateWord.OperationEnabled) { // also covered in RunningState.Stop()
                    Logger.Error("Failed to Abort motion.", e);
                    throw new StopMotionException("Abort motion failed!" + Environment.NewLine + e.Message, e);
                } else {
                    Logger.Info("Motion already aborted because of missing ENABLED.", e);
                }
            } catch (TornetorControlLostException) {
                Logger.Error("TORNETOR control lost.");
            }
        }

        /// <summary>
        /// Both values are set between suspending and resuming the value-changed events of the
        /// Motion status variable.
        /// </summary>
        protected void SetMoving(bool enabled, CMMOBaseVarsT.MotionModeEnum mode) {
            ((Variable) Motion.Params.CmmoBase.Plugin.Status.Motion.GetVar()).SuspendValueChangedEvents();
			Logger.Log(LogLevel.Info, "Set moving flag.");
            Motion.Params.CmmoBase.Plugin.Status.Motion.Moving.Value = enabled;
			Logger.Log(LogLevel.Info, "Set motion mode.");
            Motion.Params.CmmoBase.Plugin.Status.Motion.Mode.Value = mode;
            ((Variable) Motion.Params.CmmoBase.Plugin.Status.Motion.GetVar()).ResumeValueChangedEvents();
        }
        
        #region IDisposable Member

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        protected virtual void Dispose(bool disposing) {
	        // The flag makes repeated Dispose calls do nothing after the first.
	        if (!_disposed)
	        {
		        if (disposing)
		        {
		        }
		        _disposed = true;
	        }
        }
        #endregion
    }
}
