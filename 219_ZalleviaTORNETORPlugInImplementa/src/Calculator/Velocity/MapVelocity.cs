/*
 * Converts velocities in both directions between the raw long device value and the rounded double
 * shown in the editor. Each conversion reads the velocity factor and the velocity unit factor from
 * the parameter set that ParamsAccessor returns for the service provider, so both directions use
 * the same pair of factors at call time. Each concrete calculator takes exactly one operand, reads
 * it with the type its direction expects, and passes it to the matching static helper on the
 * abstract base.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ParamTree;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Velocity
{
	public abstract class MapVelocity : EnhancedFunctionCalc
	{
		protected MapVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

        /// <summary>
        /// Divides by both factors, then rounds to the EditPrecision of the "Velocity" unit. For
        /// example, device 1250 with factor 10 and unit factor 2 gives 62.5, which rounds to 62 at
        /// precision 0 because Math.Round rounds halves to even by default.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Velocity.Value;

            UnitType displayUnit = serviceProvider.UnitTable["Velocity"];

            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Velocity.Value;

            // The long is promoted to double here, so device values beyond 2^53 lose precision. A
            // zero factor yields infinity or NaN instead of throwing.
            double displayValue = deviceValue / factor / unitFactor;

            return System.Math.Round(displayValue, displayUnit.EditPrecision);
        }

        /// <summary>
        /// Inverse of CalculateDisplayValue, with no rounding. Continuing the example, 62 * 10 * 2
        /// gives 1240 rather than the original 1250, so a round trip loses whatever the rounding
        /// removed.
        /// </summary>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Velocity.Value;
           
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Velocity.Value;

            double deviceValue = (double)displayValue * factor * unitFactor;

            // The cast truncates toward zero, so 1.99 becomes 1 and -1.99 becomes -1.
            return (long)deviceValue;
        }
	}

    /// <summary>
    /// Converts a display value to a device value. Uses the velocity factor
    /// and the velocity unit factor for the calculation.
    /// </summary>
    public class MapToDeviceValueVelocity : MapVelocity
    {
        public MapToDeviceValueVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            // Returning RequiredOperands fixes the operand count at exactly one.
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "MapToDeviceValueVelocity"; }
        }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return (Variant)CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Converts a device value to a display value. Uses the velocity factor
    /// and the velocity unit factor for the calculation.
    /// </summary>
    public class MapToDisplayValueVelocity : MapVelocity
    {
        public MapToDisplayValueVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "MapToDisplayValueVelocity"; }
        }

        protected override Variant Calculate()
        {
            // Read as long because the operand holds the device value; the opposite class reads
            // its operand as double.
            long deviceValue = Operands[0].Var.Value.LongValue;

            return (Variant) CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
