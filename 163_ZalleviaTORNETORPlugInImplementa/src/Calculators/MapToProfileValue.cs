/*
 * Returns 1 when the single long operand equals exactly 65538, and 0 for every other value,
 * including zero and negatives.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// <para>Calculator that maps a profile controlword value to values to be displayed.</para>
    /// </summary>
    public class MapToProfileValue : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public MapToProfileValue(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation
        {
            get { return "MapToProfileValue"; }
        }

        protected override Variant Calculate()
        {
            long value = Operands[0].Var.Value.LongValue;
            // This is an exact comparison on the whole value with no bits masked out, so any value
            // that differs in any bit gives 0.
            if (value == 65538)
                return (Variant)1;
            return (Variant)0;
        }

    }
}
