/*
 * Moves the axis one relative step. It uses direct mode with the relative flag set. The first
 * target value is a velocity or mass percentage, and the position step is scaled into device units
 * by SetPosition. StartMotion raises the start flag and commits the writes, and then the motion
 * enters a MovingManualRunningState. Error handling and the suspend and resume pairing match the
 * other manual actions.
 */
using System;
using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.Connector;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class ManualMoveSingleRightAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);
                Motion.SuspendCyclicAsyncCalls();

                PrepareStart(IOBytesParameterManager.ModeOfOperation.DirectMode);

                IOBytes.SetRelative();
                // The axis IO configuration decides what the secondary nominal value means. For
                // Velocity the first target value carries the velocity percentage, and for any
                // other setting it carries the workpiece mass percentage.
                if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValuePosition.Value == CMAXVarsT.SecondaryNominalValuePositionEnum.Velocity)
                {
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualMoveData.VelocityPercentage.Value);
                }
                else
                {
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualMoveData.WorkpieceMassPercentage.Value);
                }
                // SetRelative was set above, so this step is a distance from the current position
                // rather than a target position.
                SetPosition(Motion.Params.Runtime.ManualMoveData.PositionStep.Value);

                CommitSettings();

                // StartMotion commits again after setting the start flag. If that fails, it resets
                // the flag before the exception reaches the catch below.
                StartMotion();

                Motion.ChangeState(new MovingManualRunningState(Motion, CMAXVarsT.MotionModeEnum.MovingManual));
            }
            catch (DeviceErrorException ex)
            {
                logger.Error("Failed to move single step right.", ex);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartMoveSingleStepFailed.TranslatedMsg + Environment.NewLine + ex.Message, ex);
            }
            catch (TORNETORControlLostException)
            {
                logger.Error("TORNETOR control lost.");
            }
            finally
            {
                Motion.ResumeCyclicAsyncCalls();
            }
        }
    }
}
