/*
 * Moves the axis to an absolute manual target position. The steps match the single-step action
 * except that the relative flag is not set: direct mode, a percentage in the first target value,
 * and the scaled position in the second. After a commit, StartMotion runs and the motion enters a
 * MovingManualRunningState. Device errors are wrapped in a translated StartMotionException, and
 * cyclic calls are resumed in every case.
 */
using System;
using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.Connector;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class ManualMoveToPositionAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);

                Motion.SuspendCyclicAsyncCalls();

                PrepareStart(IOBytesParameterManager.ModeOfOperation.DirectMode);

                // The configured secondary nominal position value picks the percentage sent:
                // Velocity selects the velocity percentage, and any other setting selects the
                // workpiece mass percentage.
                if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValuePosition.Value == CMAXVarsT.SecondaryNominalValuePositionEnum.Velocity)
                {
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualMoveData.VelocityPercentage.Value);
                }
                else
                {
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualMoveData.WorkpieceMassPercentage.Value);
                }
                // ManualMoveData.Position is an absolute target here because SetRelative is never
                // called on this path.
                SetPosition(Motion.Params.Runtime.ManualMoveData.Position.Value);

                CommitSettings();

                StartMotion();

                Motion.ChangeState(new MovingManualRunningState(Motion, CMAXVarsT.MotionModeEnum.MovingManual));
            }
            catch (DeviceErrorException ex)
            {
                logger.Error("Failed to start move to position.", ex);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartManualMoveToPositionFailed.TranslatedMsg + Environment.NewLine + ex.Message, ex);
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
