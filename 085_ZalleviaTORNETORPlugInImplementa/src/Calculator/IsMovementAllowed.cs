/*
 * Exposes the four-operand function "IsMovementAllowed". It is true only when the power stage,
 * controller and motor controller flags are all set and the controller state word has its movement
 * bit set.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    using Zallevia.EditorSDK.Data;

    public class IsMovementAllowed : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 4; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "IsMovementAllowed"; }
        }

        protected override Variant Calculate()
        {
            // The operand order is fixed: the three enable flags first, then the state word.
            var isPowerStageEnabled = Operands[0].Var.Value.BoolValue;
            var isControllerEnabled = Operands[1].Var.Value.BoolValue;
            var isMotorControllerEnabled = Operands[2].Var.Value.BoolValue;
            var controllerState = Operands[3].Var.Value.IntValue;

            const int movementAllowedMask = 0x20000000;

            // The state check runs last because of &&. E.g. state 0x20000001 passes and state
            // 0x00000001 fails. Bit 29 keeps the masked value positive whenever it is set.
            return isPowerStageEnabled && isControllerEnabled && isMotorControllerEnabled && ((controllerState & movementAllowedMask) > 0);
        }
    }
}
