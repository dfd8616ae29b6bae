/*
 * Starts an index positioning move in position mode: the StartIndexPositioningAction device method
 * is called after the mode write and before Start is committed, and on success the motion becomes
 * a RunningState marked as positioning.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions {
    public class IndexPositioningAction : MotionAction {
        public override void Run(Motion motion) {
            try {
                base.Run(motion);                
                PrepareStart(CMMOBaseVarsT.ModeOfOperationEnum.Position);            
				// motion and Motion are the same object here, since base.Run has just stored the
				// argument.
				motion.StartIndexPositioningAction();
                StartMotion();            
                Motion.ChangeState(new RunningState(Motion, CMMOBaseVarsT.MotionModeEnum.Positioning));            
            } catch (DeviceErrorException e) {
                Logger.Error("Failed to start positioning.", e);
                throw new StartMotionException("Start positioning failed!" + Environment.NewLine + e.Message, e);
            } catch (TornetorControlLostException) {
                Logger.Error("TORNETOR control lost.");
            }
        }
    }
}
