/*
 * Provides a one-operand calculator that reads its operand as a long device value and returns
 * whatever the inherited CalculateDisplayValue produces for it.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TimeSeconds
{
    /// <summary>
    /// converts a device value to its corresponding display value
    /// </summary>
    class MapToDisplayValueTimeSeconds : MapTimeSeconds
    {
        protected override int RequiredOperands { get { return 1; } }
        /// <summary>
        /// Setting MaxOperands equal to RequiredOperands fixes the operand count at exactly one.
        /// </summary>
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDisplayValueTimeSeconds"; } }

        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(deviceValue);
        }
    }
}
