/*
 * Turns two operands into one device integer: their product, truncated toward zero and clamped to
 * plus or minus 2147483647, with a zero in either operand returning 0 at once.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
    public class MapToDeviceValue : FunctionCalc
	{
		#region ServiceOperations
        protected override Variant Calculate()
        {
            Double temperatureScale = Operands[0].Var.Value.DoubleValue;
            Double nrttUserUnit = Operands[1].Var.Value.DoubleValue;

            Int64 deviceValue = 0;

            // Exact comparison, so only a true zero takes this path; tiny non-zero factors still
            // go through the multiplication.
            if (temperatureScale == 0 || nrttUserUnit == 0)
            {
                return 0;
            }

            // The cast drops the fraction toward zero, e.g. 2.5 × 3.3 = 8.25 gives 8 and -8.25
            // gives -8.
            deviceValue = (Int64)(temperatureScale * nrttUserUnit);

            // For example 50000 × 50000 = 2500000000 is held at 2147483647; the lower bound is
            // -2147483647, not Int32.MinValue.
            if (deviceValue > 2147483647)
            {
                deviceValue = 2147483647;
            }
            else if(deviceValue < -2147483647)
            {
                deviceValue = -2147483647;
            }

            return deviceValue;
        }

        protected override int RequiredOperands
        {
            get { return 2; }
        }
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }
        protected override string Operation
        {
            get { return "MapToDeviceValue"; }
        }

		#endregion
	}
}
