/*
 * Maps a single-bit error reaction code plus an error-class-2 flag onto a member of the error
 * reaction enum and returns it as an integer. Codes 1, 2, 4 and 8 each select a reaction, and for
 * 2, 4 and 8 the flag picks between two members.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    using Zallevia.EditorSDK.Data;

    public class ConvertToErrorReaction : FunctionCalc
    {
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
            get { return "ConvertToErrorReaction"; }
        }

        protected override Variant Calculate()
        {
            int errorReaction = Operands[0].Var.Value.IntValue;
            bool errorClass2 = Operands[1].Var.Value.BoolValue;
            // Starting from InvalidEnumEntry means any code outside 0, 1, 2, 4 and 8, such as 3 or
            // a combination of bits, falls through the switch and yields that entry.
            CMMOBaseVarsT.ErrorReactionsEnum result = CMMOBaseVarsT.ErrorReactionsEnum.InvalidEnumEntry;

            switch(errorReaction)
            {
                 // Code 1 yields A whatever the flag says.
                 case 1:
                    result = CMMOBaseVarsT.ErrorReactionsEnum.A;
                    break;
                case 2:
                    // For example, code 2 with the flag false gives B, and with the flag true
                    // gives E. Codes 4 and 8 follow the same pattern with C/F and D/G.
                    if(!errorClass2)
                    {
                        result = CMMOBaseVarsT.ErrorReactionsEnum.B;
                    }
                    else
                    {
                        result = CMMOBaseVarsT.ErrorReactionsEnum.E;
                    }
                    break;
                case 4:
                    if(!errorClass2)
                    {
                        result = CMMOBaseVarsT.ErrorReactionsEnum.C;
                    }
                    else
                    {
                        result = CMMOBaseVarsT.ErrorReactionsEnum.F;
                    }
                    break;
                case 8:
                    if(!errorClass2)
                    {
                        result = CMMOBaseVarsT.ErrorReactionsEnum.D;
                    }
                    else
                    {
                        result = CMMOBaseVarsT.ErrorReactionsEnum.G;
                    }
                    break;
                case 0: // not used
                    result = CMMOBaseVarsT.ErrorReactionsEnum.InvalidEnumEntry;
                    break;
            }

            return (int) result;
        }
   }
}
