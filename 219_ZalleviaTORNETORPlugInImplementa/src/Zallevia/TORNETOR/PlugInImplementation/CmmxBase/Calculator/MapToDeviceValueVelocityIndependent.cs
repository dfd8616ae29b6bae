/*
 * One-operand calculator function that maps a display velocity to a device count by multiplying it
 * by 4096 and truncating toward zero. It undoes the CmmpAs MapToDisplayValueVelocityIndependent
 * helper, apart from that helper's rounding.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    public class MapToDeviceValueVelocityIndependent : FunctionCalc
	{
		#region ServiceOperations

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
            get { return "MapToDeviceValueVelocityIndependent"; }
        }

        protected override Variant Calculate()
        {
            Double diplayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(diplayValue);
        }

        public static Int64 CalculateDeviceValue(Double displayValue)
        {
            // For example, 1.5 gives 6144, 0.0001 gives 0, and -1.9999 gives -8191.
            return (Int64)(displayValue * 4096);
        }
        

		#endregion
    }
}
