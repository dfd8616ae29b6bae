using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.TorqueFeedForward
{
    /// <summary>
    /// Converts torque feed-forward between device counts and percent, scaled by the
    /// TorqueFeedForeward factor and by 2^24.
    /// </summary>
    public abstract class MapTorqueFeedForward : EnhancedFunctionCalc
    {
        protected MapTorqueFeedForward(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Rounds to the TorqueFeedForward edit precision. For example, with a factor of 1,
        /// 16777216 gives 100.0 and 8388608 gives 50.0.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            // The parameter name is spelled TorqueFeedForeward in the parameter model, and it is
            // used here as it stands.
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.TorqueFeedForeward.Value;
            Zallevia.EditorSDK.Unit.UnitType unitType = serviceProvider.UnitTable["TorqueFeedForward"];
            // The multiplication by 100 happens in double, so the long device value cannot
            // overflow. A factor of zero yields infinity or NaN.
            double torqueFeedForward = ((deviceValue * 100.0) / factor) / 16777216.0;
            return System.Math.Round(torqueFeedForward, unitType.EditPrecision);
        }

        /// <summary>
        /// This is the inverse of CalculateDisplayValue. For example, 50% with a factor of 1 gives
        /// 8388608. The cast truncates toward zero.
        /// </summary>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.TorqueFeedForeward.Value;
            double torqueFeedForward = ((displayValue / 100.0) * factor) * 16777216.0;
            // NaN or a result outside the long range cannot be represented, and the cast does not
            // throw here.
            return (long)torqueFeedForward;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValueTorqueFeedForward : MapTorqueFeedForward
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValueTorqueFeedForward"/> class.
        /// </summary>
        public MapToDeviceValueTorqueFeedForward(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueTorqueFeedForward"; }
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
            return (Variant)CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Map device value to display value.
    /// </summary>
    public class MapToDisplayValueTorqueFeedForward : MapTorqueFeedForward
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValueTorqueFeedForward"/> class.
        /// </summary>
        public MapToDisplayValueTorqueFeedForward(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValueTorqueFeedForward"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            long deviceValue = this.Operands[0].Var.Value.LongValue;
            return (Variant)CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
