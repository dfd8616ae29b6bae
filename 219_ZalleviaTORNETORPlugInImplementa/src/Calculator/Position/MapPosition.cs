using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Position
{
    /// <summary>
    /// Converts between 64-bit position values and display positions. The low 32 bits are
    /// fractional, so one display unit equals 2^32 counts when both factors are 1.
    /// </summary>
    public abstract class MapPosition : EnhancedFunctionCalc
    {
        /// <summary>
        /// This is 2^32. SplitPositionHigh and SplitPositionLow split the device value at the same
        /// boundary.
        /// </summary>
        private const double PositionMapFactor = 4294967296.0;

        protected MapPosition(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The decimal device value is narrowed to double, so values above 2^53 lose their lowest
        /// bits. For example, 6442450944 with both factors 1 gives 1.5.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, decimal deviceValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;
            Zallevia.EditorSDK.Unit.UnitType distanceType = serviceProvider.UnitTable["Position"];
            // The division order does not affect the result beyond double rounding. A factor of
            // zero yields infinity or NaN.
            double distance = ((double)deviceValue / PositionMapFactor) / factor / unitFactor;
            return System.Math.Round(distance, distanceType.EditPrecision);
        }

        /// <summary>
        /// This is the inverse of CalculateDisplayValue, returning decimal so the full 64-bit range
        /// can be carried. For example, 1.5 gives 6442450944.
        /// </summary>
        public static decimal CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;
            double positionMapped = displayValue * factor * unitFactor * PositionMapFactor;
            // Converting a double to decimal throws OverflowException for NaN, infinity, or
            // magnitudes beyond the decimal range.
            return (decimal)positionMapped;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValuePosition : MapPosition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValuePosition"/> class.
        /// </summary>
        public MapToDeviceValuePosition(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValuePosition"; }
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
    public class MapToDisplayValuePosition : MapPosition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValuePosition"/> class.
        /// </summary>
        public MapToDisplayValuePosition(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValuePosition"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            decimal deviceValue = this.Operands[0].Var.Value.DecimalValue;
            return (Variant)CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
