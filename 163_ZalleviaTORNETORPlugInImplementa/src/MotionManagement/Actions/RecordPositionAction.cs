/*
 * Starts positioning from the record table: after the base setup it selects position mode, has the
 * motion prepare the record position, starts the motion and moves to a DynamicRunningState in
 * positioning mode.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions;
using JetBrains.Annotations;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions
{
    [UsedImplicitly]
    public class RecordPositionAction : MotionAction
    {
        /// <summary>
        /// Prepare and start positioning and set the next motion state.
        /// </summary>
        /// <param name="motion">Motion instance.</param>
        public override void Run(Motion motion)
        {
            // A device error is logged and rethrown as StartMotionException, with its message
            // appended on a new line. A lost control connection is only logged, so Run then
            // returns normally.
            try
            {
                base.Run(motion);
                PrepareStart(CMMOBaseVarsT.ModeOfOperationEnum.Position);

                motion.StartRecordPositionAction();
                StartMotion();
                // Reached only if StartMotion returned, so a failed start leaves the motion in its
                // previous state.
                Motion.ChangeState(new DynamicRunningState(Motion, CMMOBaseVarsT.MotionModeEnum.Positioning));
            }
            catch (DeviceErrorException  ex)
            {
                Logger.Error("Failed to start positioning.", ex);
                throw new StartMotionException("Start positioning failed!" + Environment.NewLine + ex.Message, ex);
            }
            catch (TornetorControlLostException)
            {
                Logger.Error("TORNETOR control lost.");
            }
        }
    }
}
