/*
 * Reports true when the operand is a motion end option set to one of the two OutputStageActive
 * values, and false otherwise.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    public class OutputStageActive : FunctionCalc
    {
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
            get { return "OutputStageActive"; }
        }

        protected override Variant Calculate()
        {
            // Uses the variable itself rather than its Variant value, so an operand of any other
            // variable type becomes null here and yields false.
            CMMOBaseVarsT.MotionEndOptionsT value = Operands[0].Var as CMMOBaseVarsT.MotionEndOptionsT;

            if (value == null)
                return (Variant)false;

            CMMOBaseVarsT.MotionEndOptionsEnum motionEndOption = value.Value;

            switch (motionEndOption)
            {
                case CMMOBaseVarsT.MotionEndOptionsEnum.OutputStageActiveStopActive:
                case CMMOBaseVarsT.MotionEndOptionsEnum.OutputStageActiveStopInactive:
                    // Both OutputStageActive values break out to the final return of true, while
                    // every other option, including any added enum member, returns false.
                    break;
                default:
                    return (Variant)false;
            }

            return (Variant)true;
        }
    }
}
