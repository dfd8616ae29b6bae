/*
 * Writes a summary of the axis into the AxisLink items as display strings. These are the device
 * instance name, the drive bus base address, a linear or rotary tag, a fixed drive type, the
 * software limits, velocity, deceleration, a fixed jerk value, the feed constant and the overall
 * gear ratio. Positions and velocities are scaled by the system-of-measurement index before
 * formatting. The same index picks millimetre or degree units for items 4 to 9. Params is fetched
 * through ParamsAccessor on every read, so each access reflects the parameters of the stored
 * service provider.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper
{
    public class AxisInfoHelper : IDisposable
    {
        #region Constructor/Destructor

        public AxisInfoHelper(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        #endregion

        #region Properties

        IEditorServiceProvider ServiceProvider { get; set; }
        ICMMPASVarsT Params { get { return ParamsAccessor.GetParams(ServiceProvider); } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Updates the AxisInfo variables of the axis link.
        /// </summary>
        public void UpdateAxisInfoVars()
        {
            // Items are addressed by fixed indexes 0 to 10, so the AxisLink list must hold at
            // least eleven entries.
            Params.CmmpAs.Controller.AxisLink.Items[0].Value.Value = Params.System.DeviceInstanceName.Value.StringValue;
            Params.CmmpAs.Controller.AxisLink.Items[1].Value.Value = Params.CmmpAs.Controller.FieldBus.DriveBus.OperationParameters.BaseAddress.Value.ToString();
            bool axisType = Params.CmmpAs.Configuration.Axis.IsLinear.Value;
            Params.CmmpAs.Controller.AxisLink.Items[2].Value.Value = axisType ? "LIN" : "ROT";
            Params.CmmpAs.Controller.AxisLink.Items[3].Value.Value = "CMMP-AS";

            double value = Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value;
            // For an unlimited axis the technical position minimum replaces the software limit,
            // and the maximum is used the same way below.
            if (Params.CmmpAs.Configuration.Axis.IsUnlimited.Value)
            {
                value = Params.Limits.Technical.Position.Minimum.Value;
            }
            // Values are written with two decimals in the current culture. For example, a limit of
            // -2 with measurement index 1 becomes -50.8 and is written as -50.80.
            ConvertPositionToBaseValue(ref value);
            Params.CmmpAs.Controller.AxisLink.Items[4].Value.Value = string.Format("{0:F2}", value);

            value = Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value;
            if (Params.CmmpAs.Configuration.Axis.IsUnlimited.Value)
            {
                value = Params.Limits.Technical.Position.Maximum.Value;
            }
            ConvertPositionToBaseValue(ref value);
            Params.CmmpAs.Controller.AxisLink.Items[5].Value.Value = string.Format("{0:F2}", value);

            value = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value;
            ConvertVelocityToBaseValue(ref value);
            Params.CmmpAs.Controller.AxisLink.Items[6].Value.Value = string.Format("{0:F2}", value);

            value = Params.CmmpAs.Configuration.FeedConstantReal.Ratio.Value;
            Params.CmmpAs.Controller.AxisLink.Items[9].Value.Value = string.Format("{0:F2}", value);

            // The deceleration is scaled with the velocity factor, not the position factor, and is
            // written to item 7 only after the unit branch below.
            value = Params.CmmpAs.Axis.LimitSettings.StopDecelerations.PositionRange.Value;
            ConvertVelocityToBaseValue(ref value);
            
            // Indexes 0 and 1 get millimetre units and index 2 or higher gets degrees. Only index
            // 0 also multiplies the deceleration by 1000.
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value < 2)
            {
                if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 0)
                {
                    value *= 1000;
                }
                Params.CmmpAs.Controller.AxisLink.Items[4].Unit.Value = "mm";
                Params.CmmpAs.Controller.AxisLink.Items[5].Unit.Value = "mm";
                Params.CmmpAs.Controller.AxisLink.Items[6].Unit.Value = "mm/s";
                Params.CmmpAs.Controller.AxisLink.Items[7].Unit.Value = "mm/s²";
                Params.CmmpAs.Controller.AxisLink.Items[8].Unit.Value = "mm/s³";
                Params.CmmpAs.Controller.AxisLink.Items[9].Unit.Value = ServiceProvider.UnitTable["InfoFeedConstant"].TranslatedText;
            }
            else
            {
                Params.CmmpAs.Controller.AxisLink.Items[4].Unit.Value = "°";
                Params.CmmpAs.Controller.AxisLink.Items[5].Unit.Value = "°";
                Params.CmmpAs.Controller.AxisLink.Items[6].Unit.Value = "°/s";
                Params.CmmpAs.Controller.AxisLink.Items[7].Unit.Value = "°/s²";
                Params.CmmpAs.Controller.AxisLink.Items[8].Unit.Value = "°/s³";
                Params.CmmpAs.Controller.AxisLink.Items[9].Unit.Value = ServiceProvider.UnitTable["InfoFeedConstant"].TranslatedText;
                // In the degree branch, the feed constant written earlier from the real ratio is
                // overwritten with 360.
                Params.CmmpAs.Controller.AxisLink.Items[9].Value.Value = "360";
            }

            Params.CmmpAs.Controller.AxisLink.Items[7].Value.Value = string.Format("{0:F2}", value);
            // Item 8 is always the constant 20000000, whatever the measurement system.
            Params.CmmpAs.Controller.AxisLink.Items[8].Value.Value = string.Format("{0}", 20000000);
            
            long motorGearNumerator = Params.CmmpAs.Configuration.Motor.Gear.Factor.Numerator.Value;
            long motorGearDenominator = Params.CmmpAs.Configuration.Motor.Gear.Factor.Denominator.Value;
            long axisGearNumerator = Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Numerator.Value;
            long axisGearDenominator = Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Denominator.Value;

            // The overall ratio is the product of the two gear factors and is not reduced. For
            // example, motor 3:1 and axis gear 5:2 give the string 15:2.
            var motor2AxisNumerator = motorGearNumerator*axisGearNumerator;
            var motor2AxisDenominator = motorGearDenominator*axisGearDenominator;
            Params.CmmpAs.Controller.AxisLink.Items[10].Value.Value = string.Format("{0}:{1}", motor2AxisNumerator, motor2AxisDenominator);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Index 1 multiplies by 25.4 and index 2 by 360, and any other index leaves the value
        /// unchanged. For example, 0.5 with index 2 becomes 180.
        /// </summary>
        private void ConvertPositionToBaseValue(ref double value)
        {
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 1)
            {
                value = value * 25.4;
            }
            else if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 2)
            {
                value = value * 360;
            }
        }

        /// <summary>
        /// Uses the same index rule as the position conversion, except that index 2 multiplies by
        /// 6, so 10 becomes 60. Index 1 still multiplies by 25.4.
        /// </summary>
        private void ConvertVelocityToBaseValue(ref double value)
        {
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 1)
            {
                value = value * 25.4;
            }
            else if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 2)
            {
                value = value * 6;
            }
        }
        #endregion

        #region IDisposable methods
        public void Dispose()
        {
        }
        #endregion
    }
}
