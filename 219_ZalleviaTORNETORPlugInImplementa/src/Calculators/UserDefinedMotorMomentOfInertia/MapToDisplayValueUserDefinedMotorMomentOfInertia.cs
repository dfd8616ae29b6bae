/*
 * Exposes, as a one-operand calculation, the device-to-display conversion of
 * MapUserDefinedMotorMomentOfInertia. The long count is multiplied by the unit factor, divided by
 * the inertia factor and rounded.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorMomentOfInertia
{
    internal class MapToDisplayValueUserDefinedMotorMomentOfInertia : MapUserDefinedMotorMomentOfInertia
    {
        #region Constructors
        public MapToDisplayValueUserDefinedMotorMomentOfInertia(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region implements FunctionCalc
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
            get { return "MapToDisplayValueUserDefinedMotorMomentOfInertia"; }
        }

        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;
            // Example: with an inertia factor of 100 and a unit factor of 0.5, the count 300 gives
            // 300 × 0.5 / 100 = 1.5.
            return (double) CalculateDisplayValue(ServiceProvider, deviceValue);
        }
        #endregion
    }
}
