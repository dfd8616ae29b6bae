/*
 * Sets or clears the mask bits of a value. Operand 0 is a bool that chooses setting when true and
 * clearing when false, operand 1 is the value and operand 2 is the mask. Whether operand 1 holds a
 * long decides if value and mask are both read, combined and returned as 64-bit or as 32-bit.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    class UpdateBit : FunctionCalc
    {
        #region protected overrides

        protected override Variant Calculate()
        {
            //Operand values
            bool LVar = Operands[0].Var.Value.BoolValue;

            if (Operands[1].Var.Value.IsLong)
            {
                long PVar = Operands[1].Var.Value.LongValue;
                long IBitMask = Operands[2].Var.Value.LongValue;
                
                if (LVar)
                {
                    // OR turns on every mask bit and leaves the other bits as they are: 8 | 5 =
                    // 13.
                    PVar |= IBitMask;
                }
                else
                {
                    // AND with the complement turns off every mask bit: 15 & ~5 = 10.
                    PVar &= ~IBitMask;
                }
                return (Variant) PVar;
            }
            else
            {
                // Any operand 1 that is not a long takes this path, and the mask is read as an int
                // too.
                int PVar = Operands[1].Var.Value.IntValue;
                int IBitMask = Operands[2].Var.Value.IntValue;

                if (LVar)
                {
                    PVar |= IBitMask;
                }
                else
                {
                    PVar &= ~IBitMask;
                }
                return (Variant)PVar;
            }
            
        }

        protected override int RequiredOperands { get { return 3; } }
        protected override int MaxOperands { get { return 3; } }
        protected override string Operation { get { return "UpdateBit"; } }
        #endregion

    }
}
