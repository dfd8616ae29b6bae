/*
 * Starts a single step in position mode; the single-step call also sends UpdateProjectIdentifier
 * to the service provider before Start is committed, and success leads to a RunningState marked as
 * positioning.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions {
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly.
    /// </summary>
    class SingleStepAction : MotionAction {
        public override void Run(Motion motion) {
            try {
                base.Run(motion);                
                PrepareStart(CMMOBaseVarsT.ModeOfOperationEnum.Position);
                motion.StartSingleStep();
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
