/*
 * Converts small position values between display and device form with the same three-factor chain
 * as the full position mapping. It uses a 2^16 scale and long device values instead of 2^32 and
 * decimal. The standard and unit position factors come from the parameter set on every call.
 * MapToDeviceValuePositionSmall multiplies one double operand through the chain and truncates.
 * MapToDisplayValuePositionSmall divides one long operand back and rounds to the Position unit's
 * precision.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Positionsmall
{
    abstract class MapPositionSmall : EnhancedFunctionCalc
    {
        private const double POSITION_MAP_FACTOR = 65536d; //2 ^ 16;

        protected MapPositionSmall(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        #region Static Methods

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            // These are the same position factors the 2^32 position mapping reads, so a change to
            // either factor affects both mappings.
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

            UnitType unit = serviceProvider.UnitTable["Position"];
            // A long divided by a double yields a double, so fractions survive; with both factors
            // 1, 16384 / 65536 gives 0.25.
            double result = (deviceValue / POSITION_MAP_FACTOR / standardFactor / unitFactor);
            return Math.Round(result, unit.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

            // The multiplication order mirrors the divisions above; with standard factor 2 and
            // unit factor 1, 0.25 * 2 * 1 * 65536 gives 32768.
            double result = (displayValue * standardFactor * unitFactor * POSITION_MAP_FACTOR);

            // Truncates toward zero, so 0.00001 with both factors 1 gives 0.65536 and stores 0.
            return (long)result;
        }
        #endregion
    }
    
    class MapToDeviceValuePositionSmall : MapPositionSmall
    {
        public MapToDeviceValuePositionSmall(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
            get
            {
                return "MapToDeviceValuePositionSmall";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, value); 
        }
    }

    
    class MapToDisplayValuePositionSmall : MapPositionSmall
    {
        public MapToDisplayValuePositionSmall(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
            get
            {
                return "MapToDisplayValuePositionSmall";
            }
        }

        protected override Variant Calculate()
        {
            long value = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, value); 
        }
    }
}
