/*
 * Maps weights between a long device value and a double display value using a fixed scale of
 * 1000.0, so one display unit equals a thousand device steps. The display direction divides and
 * rounds to the precision of the "Weight" unit in the service provider's unit table. The device
 * direction multiplies in decimal arithmetic before truncating to long. Each concrete calculator
 * takes one operand and forwards it to the static helper for its direction.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.PDMStringTable;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ParamTree;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Weight
{
	public abstract class MapWeight : EnhancedFunctionCalc
	{
		private const double WeightMapFactor = 1000.0;

		protected MapWeight(IEditorServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

        /// <summary>
        /// For example, device 1500 gives 1.5, which Math.Round turns into 2 at precision 0, while
        /// 2500 gives 2.5 and becomes 2, because halves round to even.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            UnitType displayUnit = serviceProvider.UnitTable["Weight"];

            double displayValue = deviceValue / WeightMapFactor;

            return Math.Round(displayValue, displayUnit.EditPrecision);
        }

        public static long CalculateDeviceValue(double displayValue)
        {
            // Working in decimal keeps binary rounding error out of the truncation. In double,
            // 1.005 * 1000 is 1004.9999999999999 and would truncate to 1004, while converting to
            // decimal first gives exactly 1005. The conversion to decimal throws OverflowException
            // for NaN, infinity, or values beyond the decimal range.
            decimal deviceValue = (decimal)displayValue * (decimal)WeightMapFactor;

            // The cast truncates toward zero and throws OverflowException when the product lies
            // outside the long range.
            return (long)deviceValue;
        }
	}

    /// <summary>
    /// Converts a display value to a device value. Uses the const weight map factor (= 1000.0).
    /// </summary>
    public class MapToDeviceValueWeight : MapWeight
    {
        public MapToDeviceValueWeight(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValueWeight"; }
        }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return (Variant) CalculateDeviceValue(displayValue);
        }
    }

    /// <summary>
    /// Converts a device value to a display value. Uses the const weight map factor (= 1000.0).
    /// </summary>
    public class MapToDisplayValueWeight : MapWeight
    {
        public MapToDisplayValueWeight(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDisplayValueWeight"; }
        }

        protected override Variant Calculate()
        {
            // Read as long because the operand holds the device value; the device-direction class
            // reads its operand as double.
            long deviceValue = Operands[0].Var.Value.LongValue;

            return (Variant) CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
