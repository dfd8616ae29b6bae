using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PositionSmall
{
    /// <summary>
    /// Converts between small position register values and display positions. The device value
    /// carries 16 fractional bits, so one display unit equals 65536 counts once both factors are
    /// applied.
    /// </summary>
    public abstract class MapPositionSmall : EnhancedFunctionCalc
    {
        /// <summary>
        /// This is 2^16. It must match the register's fixed-point format, or every position is off
        /// by a power of two.
        /// </summary>
        private const double PositionMapFactor = 65536.0;

        protected MapPositionSmall(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Divides by PositionMapFactor, factor and unitFactor, then rounds to the Position unit's
        /// edit precision. For example, with both factors 1, a device value of 98304 gives 1.5.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            // Both factors are read again on every call, so changes to the parameters take effect
            // at once. A factor of zero gives infinity or NaN, not an exception.
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;
            Zallevia.EditorSDK.Unit.UnitType distanceType = serviceProvider.UnitTable["Position"];
            double distance = (deviceValue / PositionMapFactor) / factor / unitFactor;
            // Rounding here keeps the shown value at the editor's precision. Because of it, a
            // round trip may not return the exact device value.
            return System.Math.Round(distance, distanceType.EditPrecision);
        }

        /// <summary>
        /// This is the inverse of CalculateDisplayValue. The cast to long truncates toward zero.
        /// For example, 1.5 with both factors 1 gives 98304, and -0.00001 gives 0.
        /// </summary>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;
            double positionMapped = displayValue * factor * unitFactor * PositionMapFactor;
            // A result outside the long range cannot be represented, and the cast does not throw
            // here.
            return (long)positionMapped;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValuePositionSmall : MapPositionSmall
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValuePositionSmall"/> class.
        /// </summary>
        public MapToDeviceValuePositionSmall(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValuePositionSmall"; }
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
    public class MapToDisplayValuePositionSmall : MapPositionSmall
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValuePositionSmall"/> class.
        /// </summary>
        public MapToDisplayValuePositionSmall(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValuePositionSmall"; }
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
