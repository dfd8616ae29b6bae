using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    /// <summary>
    /// At MotionMode  MOVING MANUAL the user has the possibility to traverce the axis a little bit left.
    /// </summary>
    public class ManualMoveSingleLeftAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);

                Motion.SuspendCyclicAsyncCalls();

                PrepareStart(Manager.IOBytesParameterManager.ModeOfOperation.DirectMode);
                IOBytes.SetRelative();
                // Set Nominal Value 1 Velocity 
                if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValuePosition.Value == CMAXVarsT.SecondaryNominalValuePositionEnum.Velocity)
                {
                    // Fill IOBytes.TargetValue1 With Value From PL 
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualMoveData.VelocityPercentage.Value);
                }
                // Set Nominal Value 1 Work Piece Mass
                else
                {
                    // Fill IOBytes.TargetValue1 With Value From UI
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualMoveData.WorkpieceMassPercentage.Value);
                }

                SetPosition(-1 * Motion.Params.Runtime.ManualMoveData.PositionStep.Value);

                CommitSettings();
                StartMotion();
                Motion.ChangeState(new MovingManualRunningState(Motion, CMAXVarsT.MotionModeEnum.MovingManual));
            }
            catch (DeviceErrorException ex)
            {
                logger.Error("Failed to move single step left.", ex);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartMoveSingleStepFailed.TranslatedMsg + System.Environment.NewLine + ex.Message, ex);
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
