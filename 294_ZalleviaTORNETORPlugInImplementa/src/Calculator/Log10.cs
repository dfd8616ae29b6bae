/*
 * Exposes the base-10 logarithm of one numeric operand as a calculator function. Following
 * Math.Log10, zero gives negative infinity and negative input gives NaN rather than an error.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class Log10 : FunctionCalc
    {
        protected override string Operation
        {
            get { return "Log10"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            return Math.Log10(Operands[0].Var.Value.DoubleValue);
        }
    }
}
