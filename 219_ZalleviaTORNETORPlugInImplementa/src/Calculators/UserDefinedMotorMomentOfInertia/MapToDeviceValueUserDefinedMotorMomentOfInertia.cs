/*
 * Exposes, as a one-operand calculation, the display-to-device conversion of
 * MapUserDefinedMotorMomentOfInertia. The double operand is divided by the unit factor, multiplied
 * by the inertia factor and rounded to a long count.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorMomentOfInertia
{
    internal class MapToDeviceValueUserDefinedMotorMomentOfInertia : MapUserDefinedMotorMomentOfInertia
    {
        #region Constructors
        public MapToDeviceValueUserDefinedMotorMomentOfInertia(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorMomentOfInertia"; }
        }

        protected override Variant Calculate()
        {
            // Example: with an inertia factor of 100 and a unit factor of 0.5, a display value of
            // 1.5 gives 1.5 / 0.5 × 100 = 300.
            double displayValue = Operands[0].Var.Value.DoubleValue;
            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
        #endregion
    }
}
