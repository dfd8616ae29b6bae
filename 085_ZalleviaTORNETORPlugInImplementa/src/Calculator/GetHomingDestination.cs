/*
 * Exposes the one-operand function "GetHomingDestination", which takes a homing method as an
 * integer and returns the destination it homes to, also as an integer. Calculate casts the operand
 * to the method enum. MapHomingDestination then turns each negative/positive pair of methods into
 * one destination, and the result is cast back to int for the Variant.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;


    public class GetHomingDestination : FunctionCalc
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
            get { return "GetHomingDestination"; }
        }

        /// <summary>
        /// The direction is dropped here: the Negative and Positive variants of a method give the
        /// same destination, e.g. BlockNegative and BlockPositive both give Block.
        /// </summary>
        protected static CMMXBaseVarsT.AxisHomingDestinationEnum MapHomingDestination(
            CMMXBaseVarsT.AxisHomingMethodEnum method)
        {
            switch (method)
            {
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchPositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitch;
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockPositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.Block;
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulsePositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitchWithZeroPulse;
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulsePositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.BlockWithZeroPulse;
                case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulsePositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.ZeroPulse;
                // Any method not listed, including ActualPosition and integers that match no enum
                // member, falls back to ActualPosition.
                default:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.ActualPosition;
            }
        }

        protected override Variant Calculate()
        {
            // The operand, held in axis, is the homing method value. Casting it to the enum does
            // no range check, so out-of-range integers reach the switch and end in the default
            // branch.
            var axis = Operands[0].Var.Value.IntValue;

            // Calculates the mapped output value
            return (int)MapHomingDestination((CMMXBaseVarsT.AxisHomingMethodEnum)axis);
        }
    }
}
