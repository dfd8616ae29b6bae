/*
 * Starts a record positioning move: position mode is selected, the record number is written to the
 * device, Start is raised, and the motion then enters a DynamicRunningState instead of the
 * RunningState used by the other actions.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions {
    public class PositionAction : MotionAction {

        public override void Run(Motion motion) {
            try {
                base.Run(motion);                
                PrepareStart(CMMOBaseVarsT.ModeOfOperationEnum.Position);
                // Sent after the mode write and before the Start bit is committed.
                motion.WriteRecordNumber();
                StartMotion();            
                Motion.ChangeState(new DynamicRunningState(Motion, CMMOBaseVarsT.MotionModeEnum.Positioning));
            } catch (DeviceErrorException e) {
                Logger.Error("Failed to start positioning.", e);
                throw new StartMotionException("Start positioning failed!" + Environment.NewLine + e.Message, e);
            } catch (TornetorControlLostException) {
                Logger.Error("TORNETOR control lost.");
            }
        }
    }
}
