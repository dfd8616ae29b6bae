/*
 * Maps voltages between an int device value and a double display value by dividing or multiplying
 * with a fixed constant. No parameter factors are looked up. Only the display direction uses the
 * service provider, and only to read the rounding precision of the "Voltage" unit; the device
 * direction needs nothing but the value. Each concrete calculator takes one operand and forwards
 * it to the static helper for its direction.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Voltage
{
	public abstract class MapVoltage : EnhancedFunctionCalc
	{
		/// <summary>
		/// Both directions use this scale, so changing it changes the device value stored for any
		/// given display value.
		/// </summary>
		private const double VoltageMapFactor = 65535.0;

		protected MapVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

        /// <summary>
        /// Divides by the constant, then rounds to the unit's EditPrecision. For example, 32767
        /// gives about 0.499992, which becomes 0.5 at precision 2.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int deviceValue)
        {
            UnitType displayUnit = serviceProvider.UnitTable["Voltage"];

            double displayValue = deviceValue / VoltageMapFactor;

            return Math.Round(displayValue, displayUnit.EditPrecision);
        }

        /// <summary>
        /// Not rounded, only truncated toward zero by the int cast. Continuing the example, 0.5 *
        /// 65535 is 32767.5, which becomes 32767, so that round trip returns the starting device
        /// value.
        /// </summary>
        public static int CalculateDeviceValue(double displayValue)
        {
            double deviceValue = displayValue * VoltageMapFactor;

            return (int)deviceValue;
        }
	}

    /// <summary>
    /// Converts a display value to a device value. Uses the const voltage map factor (= 65535.0).
    /// </summary>
    public class MapToDeviceValueVoltage : MapVoltage
    {
        public MapToDeviceValueVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValueVoltage"; }
        }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return (Variant) CalculateDeviceValue(displayValue);
        }
    }

    /// <summary>
    /// Converts a device value to a display value. Uses the const voltage map factor (= 65535.0).
    /// </summary>
    public class MapToDisplayValueVoltage : MapVoltage
    {
        public MapToDisplayValueVoltage(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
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
            get { return "MapToDisplayValueVoltage"; }
        }

        protected override Variant Calculate()
        {
            // Read as int to match the int parameter of CalculateDisplayValue.
            int deviceValue = Operands[0].Var.Value.IntValue;

            return (Variant)CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
