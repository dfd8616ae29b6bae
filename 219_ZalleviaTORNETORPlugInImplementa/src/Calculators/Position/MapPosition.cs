/*
 * Converts position values between display and device form through a chain of three factors: a
 * fixed 2^32 scale, a standard factor and a unit factor. The last two are read from the parameter
 * set on each call. Device values are carried as decimal in both directions.
 * MapToDeviceValuePosition passes one double operand to CalculateDeviceValue.
 * MapToDisplayValuePosition passes one decimal operand to CalculateDisplayValue, which undoes the
 * chain by division and rounds to the Position unit's precision.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Position
{
    abstract class MapPosition : EnhancedFunctionCalc
    {
        private const double POSITION_MAP_FACTOR = 4294967296d; //2 ^ 32;

        protected MapPosition(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        #region Static Methods

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, decimal deviceValue)
        {
            // Both factors are read from ParamsAccessor at each call, so a conversion uses
            // whatever values the parameter set holds at that moment.
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

            UnitType unit = serviceProvider.UnitTable["Position"];
            // The decimal is converted to double before dividing, and the divisions reverse the
            // multiplications in CalculateDeviceValue; with both factors 1, 6442450944 /
            // 4294967296 gives 1.5.
            double result = (double)((double)deviceValue / POSITION_MAP_FACTOR / standardFactor / unitFactor);
            return Math.Round(result, unit.EditPrecision);
        }

        public static decimal CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

            // With both factors 1, 1.5 * 4294967296 gives 6442450944.
            double result = (displayValue * standardFactor * unitFactor * POSITION_MAP_FACTOR);

            // Converting to decimal throws OverflowException when the product is NaN, infinite or
            // outside decimal's range; the value is not truncated to a whole number.
            return (decimal)(double)result;
        }
        #endregion
    }

    class MapToDeviceValuePosition : MapPosition
    {
        public MapToDeviceValuePosition(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
                return "MapToDeviceValuePosition";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, value); 
        }
    }


    class MapToDisplayValuePosition : MapPosition
    {
        public MapToDisplayValuePosition(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
                return "MapToDisplayValuePosition";
            }
        }

        protected override Variant Calculate()
        {
            decimal value = Operands[0].Var.Value.DecimalValue;

            return CalculateDisplayValue(ServiceProvider, value);
        }
    }
}
