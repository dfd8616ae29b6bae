/*
 * Base of the start actions: Run stores the motion, then derived Run methods call PrepareStart (a
 * one-write clear pulse, quick stop, mode of operation) and StartMotion (the Start bit), each
 * write going through Motion.CommitSettings, which checks TORNETOR control and the fault flag.
 */
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;
using MethodBase=System.Reflection.MethodBase;
using IDrivesVarsT=Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions {
    public abstract class MotionAction : IMotionAction {
        /// <summary>
        /// Static in the abstract base, so all derived actions share one logger named after
        /// MotionAction.
        /// </summary>
        protected static readonly ILogger Logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        public virtual void Run(Motion motion) {
            Logger.Log(LogLevel.Info, "Run action.");
            Motion = motion;
        }

        /// <summary>
        /// Null until Run is called; every helper below dereferences it, so derived Run methods
        /// call base.Run before anything else.
        /// </summary>
        protected Motion Motion { get; private set; }

        protected void CommitSettings() {
            Motion.CommitSettings();
        }

        protected void ReadStatus() {
            Motion.ReadStatus();
        }

        /// <summary>
        /// When the commit fails, Start is cleared again if TORNETOR still has control, so no start
        /// request is left pending, and the exception is rethrown.
        /// </summary>
        protected void StartMotion() {
            try {
                Motion.ControlWord.Start = true;
                CommitSettings();
                ReadStatus();
            } catch (DeviceErrorException) { 
                // exception on commit settings 
                if(Motion.Params.Drives.Device.Status.TORNETORControl.Value) {
                    Logger.Debug("Reset Start Flag at failure");
                    Motion.ControlWord.Start = false;
                    CommitSettings();
		        }
                throw;
            }
        }
        
        protected void PrepareStart(CMMOBaseVarsT.ModeOfOperationEnum mode) {
            // Clear is high for exactly one committed control word; the next commit drops it and
            // sets QuickStop together. A set fault flag stops the sequence at the first commit
            // with DeviceErrorException.
            Motion.ControlWord.ResetMotionBits();
            Motion.ControlWord.Clear = true;
            CommitSettings();
            Motion.ControlWord.Clear = false;
            Motion.ControlWord.QuickStop = true;
            CommitSettings();
            Motion.SetModeOfOperation(mode);
            ReadStatus();
        }
    }
}
