using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PositionSwitchVoltage
{
    /// <summary>
    /// Converts between switching-voltage register values and display values using the configured
    /// feed constant ratio. The register has 16 fractional bits.
    /// </summary>
    public abstract class MapPositionSwitchVoltage : EnhancedFunctionCalc
    {
        /// <summary>
        /// This is 2^16, the fixed-point scale of the register.
        /// </summary>
        private const double VoltageMapFactor = 65536.0;
        
        protected MapPositionSwitchVoltage(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Multiplies by the ratio before dividing by 65536. For example, a device value of 131072
        /// with a ratio of 0.5 gives 1.0. There is no rounding step, unlike the position mappings.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int deviceValue)
        {
            double feedConstantRatio = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Configuration.FeedConstantReal.Ratio.Value;
            // The device value is promoted to double before the multiplication, so the product
            // cannot overflow as an int.
            double voltage = (deviceValue * feedConstantRatio) / VoltageMapFactor;
            return voltage;
        }

        /// <summary>
        /// This is the inverse of CalculateDisplayValue. A ratio of zero makes the quotient
        /// infinite before the cast to int. For example, 1.0 with a ratio of 0.5 gives 131072.
        /// </summary>
        public static int CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double feedConstantRatio = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Configuration.FeedConstantReal.Ratio.Value;
            double deviceValue = (displayValue / feedConstantRatio) * VoltageMapFactor;
            // The cast truncates toward zero, so a result just below a whole count drops to the
            // lower count.
            return (int)deviceValue;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValuePositionSwitchVoltage : MapPositionSwitchVoltage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValuePositionSwitchVoltage"/> class.
        /// </summary>
        public MapToDeviceValuePositionSwitchVoltage(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Gets the required number of operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum number of operands.
        /// </summary>
        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "MapToDeviceValuePositionSwitchVoltage"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            double displayValue = this.Operands[0].Var.Value.DoubleValue;
            return (Variant)CalculateDeviceValue(this.ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Map device value to display value.
    /// </summary>
    public class MapToDisplayValuePositionSwitchVoltage : MapPositionSwitchVoltage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValuePositionSwitchVoltage"/> class.
        /// </summary>
        public MapToDisplayValuePositionSwitchVoltage(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Gets the required number of operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum number of operands.
        /// </summary>
        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "MapToDisplayValuePositionSwitchVoltage"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            int deviceValue = this.Operands[0].Var.Value.IntValue;
            return (Variant)CalculateDisplayValue(this.ServiceProvider, deviceValue);
        }
    }
}
