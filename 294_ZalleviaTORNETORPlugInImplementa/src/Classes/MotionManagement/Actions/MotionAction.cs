/*
 * Base class for motion actions. Run stores the Motion, and the helpers then reach the IO output
 * bytes, the axis index and commits through it. Subclasses call base.Run first, then PrepareStart
 * to set the operating mode, then fill target values. They finish with CommitSettings and usually
 * StartMotion. PrepareStart, StartMotion and the scaling helpers contain the shared steps for
 * changing modes, raising the start flag and converting engineering values into device integers.
 */
using System.Reflection;
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.Connector;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public abstract class MotionAction : IMotionAction
    {
        /// <summary>
        /// The logger is static and named after MotionAction itself, so entries from every subclass
        /// share that one logger name.
        /// </summary>
        protected static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        /// <summary>
        /// This stays null until Run is called. Every helper goes through Motion, so a helper used
        /// before base.Run would dereference null.
        /// </summary>
        private Motion m_motion;

        /// <summary>
        /// Subclasses must call this before any helper, because it is the only place the motion is
        /// stored.
        /// </summary>
        public virtual void Run(Motion motion)
        {
            logger.Log(LogLevel.Info,"Run action.");
            m_motion = motion;
        }

        protected Motion Motion
        {
            get
            {
                return m_motion;
            }
        }

        #region Helper methods

        protected IOBytesParameterManager IOBytes
        {
            get
            {
                return Motion.IOBytes;
            }
        }

        protected int AxisIndex
        {
            get
            {
                return Motion.AxisIndex;
            }
        }

        /// <summary>
        /// All output changes reach the device only through this delegate to the Motion; the
        /// IOBytes setters alone only stage them.
        /// </summary>
        protected void CommitSettings()
        {
            Motion.CommitSettings();
        }

        /// <summary>
        /// Raises the start flag, and also the halt flag when the axis allows status halt, then
        /// commits both together. If that commit fails, the start flag is cleared and the state is
        /// synchronised before the error is rethrown to the caller.
        /// </summary>
        protected void StartMotion()
        {
            try
            {
                IOBytes.SetStart();
                if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.StatusHalt.Value == CMAXVarsT.StatusHaltEnum.Allowed)
                    IOBytes.SetHalt();
                CommitSettings();
            }
            catch (DeviceErrorException ex)
            {
                // The clean-up runs only while TORNETOR still holds control. It clears the start
                // flag, writes the outputs, and re-reads the inputs and the enhanced axis
                // information so the displayed state matches the device.
                if (Motion.Params.Drives.Device.Status.TORNETORControl.Value)
                {
                    logger.Debug("Reset Start Flag at failure");
                    IOBytes.ResetStart();
                    logger.Debug("Write output data");
                    Motion.ExecuteSyncMethodExtended("WriteOutputData");
                    logger.Debug("Read input data");
                    Motion.ExecuteSyncMethodExtended("DisplayInputData");
                    logger.Debug("Read enhanced axis information");
                    Motion.ExecuteSyncMethodExtended("ReadEnhancedAxisInformation");
                }
                // The DeviceErrorException is passed on, and each calling action wraps it in its
                // translated StartMotionException.
                throw ex;
            }
        }

        /// <summary>
        /// The full reset path runs when the requested mode differs from the active one and the
        /// change is not between RecordSelection and DirectMode. For example, Commissioning to
        /// DirectMode takes the full path, while RecordSelection to DirectMode, or the same mode
        /// again, takes the lighter else branch.
        /// </summary>
        protected void PrepareStart(IOBytesParameterManager.ModeOfOperation mode)
        {
            if ((IOBytes.ActiveModeOfOperation != mode)
                && ((IOBytes.ActiveModeOfOperation != IOBytesParameterManager.ModeOfOperation.RecordSelection) || (mode != IOBytesParameterManager.ModeOfOperation.DirectMode))
                && (!((IOBytes.ActiveModeOfOperation == IOBytesParameterManager.ModeOfOperation.DirectMode) && (mode == IOBytesParameterManager.ModeOfOperation.RecordSelection))))
            {
                // Each of the three steps here is committed separately: output bytes cleared
                // except enable and brake, then the new mode, then the stop flag.
                IOBytes.ResetOutputBytesKeepingEnableAndBrake();
                CommitSettings();
                IOBytes.SetModeOfOperation(mode);
                CommitSettings();
                IOBytes.SetStop();
                CommitSettings();
            }
            else
            {
                // The stop flag is kept during this lighter reset. It is set again only if the
                // open flag reports it missing.
                IOBytes.ResetOutputBytesKeepingEnableBrakeAndStop();
                IOBytes.SetModeOfOperation(mode);
                CommitSettings();
                if (!(IOBytes.IsOpenFlagSet))
                {
                    IOBytes.SetStop();
                    CommitSettings();
                }
            }
        }

        private int PositionDeviceFactor()
        {
            double primaryNominalValuePositionResolution = Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValueResolutionPosition.Value;
            // A positive resolution gives the factor as its truncated reciprocal. For example,
            // 0.01 gives 1.0001 / 0.01 = 100.01, which truncates to 100. The small excess over 1
            // keeps a quotient that lands just below a whole number from truncating one too low. A
            // resolution of zero or less falls back to the device factor from the system of
            // measurement.
            int factor = primaryNominalValuePositionResolution > 0d ? (int)(1.0001 / primaryNominalValuePositionResolution) : Motion.Params.CMAX.Axis[0].Device.SystemOfMeasurement.Position.Factor.DeviceFactor.Value;
            return factor;
        }

        private int ForceDeviceFactor()
        {
            double primaryNominalValueForceResolution = Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValueResolutionForce.Value;
            // This uses the same reciprocal rule as the position factor, applied to the force
            // resolution and the force device factor.
            int factor = primaryNominalValueForceResolution > 0d ? (int)(1.0001 / primaryNominalValueForceResolution) : Motion.Params.CMAX.Axis[0].Device.SystemOfMeasurement.Force.Factor.DeviceFactor.Value;
            return factor;
        }

        protected void SetPosition(double force)
        {
            // The engineering value is scaled by the position factor and truncated to int before
            // it is written to the target bytes.
            int pos = (int)MapToDeviceValue.CalculateDeviceValue(force, PositionDeviceFactor());
            // For TwoForcePosition the position goes into the two-byte position slot; for any
            // other setting it fills the whole second target value.
            if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValuePosition.Value == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition)
            {
                IOBytes.SetTargetValue2BytePosition(pos);
            }
            else
            {
                IOBytes.SetTargetValue2(pos);
            }
        }

        protected void SetForce(double force)
        {
            int frce = (int)MapToDeviceValue.CalculateDeviceValue(force, ForceDeviceFactor());
            if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValueForce.Value == CMAXVarsT.PrimaryNominalValueForceEnum.TwoForcePosition)
            {
                IOBytes.SetTargetValue2ByteForce(frce);
            }
            else
            {
                IOBytes.SetTargetValue2(frce);
            }
        }

        #endregion
    }
}
