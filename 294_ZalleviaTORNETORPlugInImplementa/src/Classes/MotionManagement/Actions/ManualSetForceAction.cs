/*
 * Starts a manual force-controlled move in direct mode. It switches the control mode to force and
 * sends a ramp or mass percentage as the first target value. The force setpoint is scaled into
 * device units by SetForce, and the monitoring flags are written according to the runtime force
 * data. After commit and StartMotion, the motion enters a RunningState in ForceManual mode. Device
 * errors become a translated StartMotionException.
 */
using System;
using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.Connector;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class ManualSetForceAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);

                Motion.SuspendCyclicAsyncCalls();

                PrepareStart(IOBytesParameterManager.ModeOfOperation.DirectMode);

                // The control mode has to be force before the force setpoint is written, because
                // SetForce only fills the target value bytes.
                IOBytes.SetControlMode(IOBytesParameterManager.ControlMode.Force);
                // When the secondary nominal force value is ForceRamp, the ramp percentage is
                // sent; any other setting sends the workpiece mass percentage.
                if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValueForce.Value == CMAXVarsT.SecondaryNominalValueForceEnum.ForceRamp)
                {
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualForceData.ForceRampPercentage.Value);
                }
                else
                {
                    IOBytes.SetTargetValue1(Motion.Params.Runtime.ManualForceData.WorkpieceMassPercentage.Value);
                }
                // SetForce converts the force with the force resolution factor. It writes the
                // value in two-byte form only when the primary nominal force value is
                // TwoForcePosition.
                SetForce(Motion.Params.Runtime.ManualForceData.Force.Value);
                if (!Motion.Params.Runtime.ManualForceData.PositionMonitoring.Value)
                {
                    IOBytes.SetPositionMonitoring();
                }
                if (!Motion.Params.Runtime.ManualForceData.VelocityMonitoring.Value)
                {
                    IOBytes.SetVelocityMonitoring();
                }

                CommitSettings();

                StartMotion();

                // The motion enters a RunningState rather than the MovingManualRunningState that
                // the manual position moves use.
                Motion.ChangeState(new RunningState(Motion, CMAXVarsT.MotionModeEnum.ForceManual));
            }
            catch (DeviceErrorException ex)
            {
                logger.Error("Failed to set force.", ex);
                throw new StartMotionException(Motion.Translations.MotionExceptionSetForceFailed.TranslatedMsg + Environment.NewLine + ex.Message, ex);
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
