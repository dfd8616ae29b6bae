/*
 * StoppedState is the idle state: its constructor publishes Moving false with mode None, Start
 * runs the given action, which itself moves the motion to a running state on success, and Stop
 * writes the stop bits while swallowing communication, device and control-lost failures.
 */
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;
using CommunicationMethodExecutionException=Zallevia.TORNETOR.PlugInBase.Drives.Exceptions.CommunicationMethodExecutionException;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement {
    public class StoppedState : MotionState {

        public StoppedState(Motion motion) : base(motion) {
            SetMoving(false, CMMOBaseVarsT.MotionModeEnum.None);
        }

        internal override void Start(IMotionAction action) {
            action.Run(Motion);
        }

        internal override void Stop() {
            try {
                Motion.ControlWord.Start = false;
                Motion.ControlWord.Stop = true;
                // Errors from this write only reach the log: a device error is logged as info,
                // lost control as error.
                Motion.CommitSettings();
            } catch (CommunicationMethodExecutionException) {
                //Stopping a stopped state shouldn't be a problem, but the exception is provoked when
                //the cable is unplugged.
            } catch (DeviceErrorException e) {
                Logger.Info("Motion could already be stopped because of ERROR or missing ENABLED.", e);
            } catch (TornetorControlLostException) {
                Logger.Error("TORNETOR control lost.");
            }
        }
    }
}
