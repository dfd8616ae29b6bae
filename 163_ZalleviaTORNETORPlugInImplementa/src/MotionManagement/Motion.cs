/*
 * Motion drives one device through a small state machine: Start, Stop and Abort are passed under
 * StartStopLock to the current MotionState, and states replace each other through ChangeState.
 * Device calls go by method name through the plug-in's DrivesCommManager, control and state words
 * live in adapters over runtime variables, and writes are serialized by a private lock that the
 * Start path takes after StartStopLock.
 */
using System;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using MethodBase=System.Reflection.MethodBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement {
    public class Motion : IMotion, IDisposable {
        private static readonly ILogger Logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        private readonly CmmoBasePlugIn _plugIn;
        /// <summary>
        /// Current state; replaced only in ChangeState, which disposes the previous one.
        /// </summary>
        private MotionState _myState;
        private readonly StateWordAdapter _stateWordAdapter;
        private readonly ControlWordAdapter _controlWordAdapter;
        /// <summary>
        /// Serializes the write and enable sequences; it is separate from StartStopLock, which
        /// guards state transitions.
        /// </summary>
        private readonly object _communicationLock = new object();

        public Motion(CmmoBasePlugIn plugIn) {
            StartStopLock = new object();
            // Assigned first, because the initial state and both adapters reach Params through the
            // plug-in.
            _plugIn = plugIn;
            Logger.Log(LogLevel.Info, "Start in state stopped.");
            _myState = new StoppedState(this);
            _stateWordAdapter = new StateWordAdapter(Params.CmmoBase.Runtime.StatusWord);
            _controlWordAdapter = new ControlWordAdapter(Params.CmmoBase.Runtime.ControlWord);
        }

    	~Motion() {
    		Dispose(false);
    	}

        internal IEditorServiceProvider ServiceProvider { get { return _plugIn.DataManager; }}
        internal ICMMOBaseVarsT Params { get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; } }
        internal StateWordAdapter StateWord { get { return _stateWordAdapter; } }
        internal ControlWordAdapter ControlWord { get { return _controlWordAdapter; } }

        /// <summary>
        /// Set-only; it changes the runtime variable, and SetModeOfOperation then sends it to the
        /// device.
        /// </summary>
        CMMOBaseVarsT.ModeOfOperationEnum ModeOfOperation {
            set { Params.CmmoBase.Runtime.ModeOfOperation.Value = value; }
        }
        
        /// <summary>
        /// Assigned once in the constructor and also locked by RunningState's event handlers;
        /// replacing it would let those sections overlap.
        /// </summary>
        internal object StartStopLock { get; set; }

        public void Start(IMotionAction action) {
            Start(action, true);
        }
        
        /// <summary>
        /// With faultCheck true, a set fault flag or brake bit refuses the start using the
        /// adapters' current values, without a device read. Only StoppedState runs the action;
        /// RunningState keeps the default Start, which only logs.
        /// </summary>
        public void Start(IMotionAction action, bool faultCheck) {
            using (new AutoMethodLogger(Logger, "Start")) {
                lock (StartStopLock) {
                    if (faultCheck && StateWord.Fault)
                        throw new StartMotionException("FAULT flag set!");
                    if (faultCheck && ControlWord.Brake)
                        throw new StartMotionException("Brake active!");
                    _myState.Start(action);
                }
            }
        }

        /// <summary>
        /// A RunningState writes Start off and Stop on but stays running until a device event ends
        /// it; StoppedState makes the same write and swallows its errors.
        /// </summary>
        public void Stop() {
            using (new AutoMethodLogger(Logger, "Stop")) {
                lock (StartStopLock) {
                    _myState.Stop();
                }
            }
        }

        /// <summary>
        /// No device write; disposing the old state removes a RunningState's event handlers.
        /// </summary>
        public void Reset() {
            using (new AutoMethodLogger(Logger, "Reset")) {
                lock (StartStopLock) {
					ChangeState(new StoppedState(this));
                }
            }
        }

        /// <summary>
        /// The writes bypass CommitSettings, which throws DeviceErrorException whenever the fault
        /// flag is set after a write. Only the communication lock is taken.
        /// </summary>
        public void AcknowledgeError() {
            using (new AutoMethodLogger(Logger, "AcknowledgeError")) {
                lock (_communicationLock) {
                    Logger.Debug("Check tornetor control status");
                    // The fault reset needs TORNETOR control, and without it nothing is written and
                    // TornetorControlLostException is thrown.
                    if (Params.Drives.Device.Status.TORNETORControl.Value == true) {
                        // FaultReset goes low, high, low over three writes, giving one rising edge
                        // and ending cleared; Start is cleared in the first write.
                        ControlWord.Start = false;
                        ControlWord.FaultReset = false;
                        ExecuteSyncMethodExtended("WriteControlWord");
                        ControlWord.FaultReset = true;
                        ExecuteSyncMethodExtended("WriteControlWord");
                        ControlWord.FaultReset = false;
                        ExecuteSyncMethodExtended("WriteControlWord");
                    } else {
                        Logger.Error("TORNETOR control lost.");
                        throw new TornetorControlLostException();
                    }
                }
            }
        }

	    /// <summary>
	    /// Enabling is a two-stage handshake under the communication lock, each stage confirmed by
	    /// polling the state word; disabling clears every bit and writes once.
	    /// </summary>
	    public void SetEnableOperationInDevice(bool enable) {
			using (new AutoMethodLogger(Logger, "SetEnableOperationInDevice")) {
                lock (_communicationLock) {
                    Logger.Debug("Check tornetor control status");
					if (Params.Drives.Device.Status.TORNETORControl.Value) {
						if (enable) {
				            // If the device is already enabled, the else branch sets the same four
				            // bits locally without writing, so the next control word write keeps
				            // them.
				            if(!Params.Drives.Device.Status.EnableOperation.Value) {
								ControlWord.ResetAllBits();
								ControlWord.QuickStop = true;
								ControlWord.EnableVoltage = true;
								ExecuteSyncMethodExtended("WriteControlWord");
							    // At most 100 reads, sleeping 10 ms after each miss, so about one
							    // second plus read time passes before failing; the check below
							    // uses the last read.
							    for(int i = 0; i < 100; ++i) {
				                    ExecuteSyncMethodExtended("ReadStateWord");
							        if(StateWord.ReadyToSwitchOn && StateWord.QuickStop) {
							            break;
							        }
							        System.Threading.Thread.Sleep(10);
							    }
							    if( StateWord.ReadyToSwitchOn == false || StateWord.QuickStop == false) {
							        throw new DeviceErrorException("Error setting EnableVoltage and QuickStop.");
							    }
								ControlWord.SwitchOn = true;
								ControlWord.EnableOperation = true;
								ExecuteSyncMethodExtended("WriteControlWord");
							    for(int i = 0; i < 100; ++i) {
				                    ExecuteSyncMethodExtended("ReadStateWord");
							        if(StateWord.OperationEnabled && StateWord.SwitchedOn) {
							            break;
							        }
							        System.Threading.Thread.Sleep(10);
							    }
							    if( StateWord.OperationEnabled == false || StateWord.SwitchedOn == false) {
							        throw new DeviceErrorException("Error setting EnableOperation and SwitchOn.");
							    }
							} else {
								ControlWord.ResetAllBits();
								ControlWord.QuickStop = true;
								ControlWord.EnableVoltage = true;
								ControlWord.SwitchOn = true;
								ControlWord.EnableOperation = true;
				            }
						} else {
							ControlWord.ResetAllBits();
							ExecuteSyncMethodExtended("WriteControlWord");
						}
	                } else {
	                    Logger.Error("TORNETOR control lost.");
	                    throw new TornetorControlLostException();
	                }
                }
            }
		}

        /// <summary>
        /// Neither RunningState nor StoppedState overrides Abort, so MotionState.Abort runs: Start
        /// is cleared and committed, with no state change.
        /// </summary>
        public void Abort() {
            using (new AutoMethodLogger(Logger, "Abort")) {
                lock (StartStopLock) {
                    _myState.Abort();
                }
            }
        }

        /// <summary>
        /// Callers hold StartStopLock. The new state is built before this call, so a new
        /// RunningState has already subscribed and published Moving before the old one is disposed.
        /// </summary>
        internal void ChangeState(MotionState state) {
            using (new AutoMethodLogger(Logger, "ChangeState")) {
                _myState.Dispose();
                _myState = state;
            }
        }

        /// <summary>
        /// CommManager must be a DrivesCommManager or the cast throws; the device method is chosen
        /// by its name.
        /// </summary>
        internal void ExecuteSyncMethodExtended(string commMethodName) {
            ((DrivesCommManager)_plugIn.CommManager).ExecuteSyncMethodExtended(commMethodName);
        }

        internal void ReadStatus() {
            ExecuteSyncMethodExtended("ReadStatus");
        }

        /// <summary>
        /// All control word writes from actions and states pass here. Without TORNETOR control
        /// nothing is written; otherwise the word is written first and the fault flag checked
        /// after, so DeviceErrorException arrives after the write was sent.
        /// </summary>
        internal void CommitSettings() {
            lock (_communicationLock) {
                Logger.Debug("Check tornetor control status");
                if (Params.Drives.Device.Status.TORNETORControl.Value) {
                    Logger.Debug("Write control word");
                    ExecuteSyncMethodExtended("WriteControlWord");
                    if (StateWord.Fault == false) {
                    } else {
                        Logger.Error("Output bytes are not set because of 'FAULT flag set in device'.");
                        throw new DeviceErrorException("FAULT flag set!");
                    }
                } else {
                    Logger.Error("TORNETOR control lost.");
                    throw new TornetorControlLostException();
                }
            }
        }
        
        /// <summary>
        /// Setting and writing share one lock, so other locked communication cannot come between
        /// them.
        /// </summary>
        internal void SetModeOfOperation(CMMOBaseVarsT.ModeOfOperationEnum modeOfOperation) {
            lock (_communicationLock) {
                ModeOfOperation = modeOfOperation;
                ExecuteSyncMethodExtended("WriteModeOfOperation");
            }
        }

        internal void WriteRecordNumber() {
            lock (_communicationLock) {
                ExecuteSyncMethodExtended("WriteRecordNumber");
            }
        }

        internal void StartIndexPositioningAction() { 
            lock (_communicationLock) {
                ExecuteSyncMethodExtended("StartIndexPositioningAction"); 
            }		
        }

        internal void StartRecordPositionAction() {
            lock (_communicationLock) {
                ExecuteSyncMethodExtended("StartRecordPositionAction");
            }
        }

        /// <summary>
        /// Each single-step method sends UpdateProjectIdentifier after the device call, still
        /// inside the lock.
        /// </summary>
        public void StartSingleStepLeft() {
            lock (_communicationLock) {
                ExecuteSyncMethodExtended("StartSingleStepLeft");
                ServiceProvider.SendCommand("UpdateProjectIdentifier", CommandEventArgs.Empty);
            }
        }

        public void StartSingleStepRight() {
            lock (_communicationLock) {
                ExecuteSyncMethodExtended("StartSingleStepRight");
                ServiceProvider.SendCommand("UpdateProjectIdentifier", CommandEventArgs.Empty);
            }
        }

        public void StartSingleStep() {
            lock (_communicationLock) {
                ExecuteSyncMethodExtended("StartSingleStep");
                ServiceProvider.SendCommand("UpdateProjectIdentifier", CommandEventArgs.Empty);
            }
        }
        
		#region IDisposable Member

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Only an explicit Dispose disposes the current state; the finalizer passes false and does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                _myState.Dispose();
            }
        }
		#endregion
    }
}
