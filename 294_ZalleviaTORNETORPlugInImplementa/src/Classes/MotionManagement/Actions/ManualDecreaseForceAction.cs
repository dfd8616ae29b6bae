/*
 * Starts one manual force step downward in direct mode, using relative force control, a secondary
 * target value chosen from the axis options and a negated force step. Monitoring flags come from
 * the runtime manual-force data; the settings are then committed, the motion started and the state
 * set to force-manual running. Cyclic calls are suspended throughout and resumed in finally.
 * Device errors become a StartMotionException with a translated message, while lost control is
 * only logged.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class ManualDecreaseForceAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);

                Motion.SuspendCyclicAsyncCalls();
                
                PrepareStart(IOBytesParameterManager.ModeOfOperation.DirectMode);
                IOBytes.SetRelative();
                IOBytes.SetControlMode(IOBytesParameterManager.ControlMode.Force);
                // With the ForceRamp option the ramp percentage is sent as the secondary target;
                // any other option sends the workpiece mass percentage.
                if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValueForce.Value == CMAXVarsT.SecondaryNominalValueForceEnum.ForceRamp)
                {
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualForceData.ForceRampPercentage.Value);
                }
                else
                {
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualForceData.WorkpieceMassPercentage.Value);
                }
                // The configured step is negated, so a step of 5 is sent as -5; this is the only
                // difference from the increase action.
                SetForce(-1 * Motion.Params.Runtime.ManualForceData.ForceStep.Value);

                // The test is inverted: the position monitoring flag is set only when the runtime
                // PositionMonitoring value is false, and velocity below follows the same rule.
                if (Motion.Params.Runtime.ManualForceData.PositionMonitoring.Value == false)
                {
                    IOBytes.SetPositionMonitoring();
                }
                if (Motion.Params.Runtime.ManualForceData.VelocityMonitoring.Value == false)
                {
                    IOBytes.SetVelocityMonitoring();
                }
                // Committing checks FAULT, ENABLED and acknowledgments; any failure skips
                // StartMotion and the state change.
                CommitSettings();

                StartMotion();

                Motion.ChangeState(new RunningState(Motion, CMAXVarsT.MotionModeEnum.ForceManual));
            }
            catch (DeviceErrorException e)
            {
                logger.Error("Failed to decrease force.", e);
                throw new StartMotionException(Motion.Translations.MotionExceptionDecreaseForceFailed.TranslatedMsg + Environment.NewLine + e.Message, e);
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
