/*
 * Exposes the one-operand function "GetHomingDirection". Calculate reads a homing method as an
 * integer, casts it to the method enum, lets MapHomingDirection pick a direction and returns that
 * direction as an integer.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    public class GetHomingDirection : FunctionCalc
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
            get { return "GetHomingDirection"; }
        }

        /// <summary>
        /// Maps a homing method to its search direction.
        /// </summary>
        protected static CMMXBaseVarsT.AxisHomingDirectionEnum MapHomingDirection(CMMXBaseVarsT.AxisHomingMethodEnum method)
        {
            // Only the six methods listed below give Negative, and ActualPosition counts as
            // negative here.
            switch (method)
            {
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.ActualPosition:
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative:
                    return CMMXBaseVarsT.AxisHomingDirectionEnum.Negative;
                // Every other value gives Positive, e.g. ZeroPulsePositive. This includes the
                // positive variants and any integer matching no enum member.
                default:
                    return CMMXBaseVarsT.AxisHomingDirectionEnum.Positive;
            }
        }

        protected override Variant Calculate()
        {
            var method = Operands[0].Var.Value.IntValue;

           
            // Calculates the mapped output value
            return (int)MapHomingDirection((CMMXBaseVarsT.AxisHomingMethodEnum)method);
        }
    }
}
