/*
 * Converts position search range values between display and device form with one fixed scale
 * constant and no parameter-set factors. MapToDeviceValuePositionSearchRange multiplies one double
 * operand by the constant and truncates the result to long. MapToDisplayValuePositionSearchRange
 * divides one long operand by the constant and rounds to the precision of the Position unit, which
 * it looks up through its service provider.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Positionsearchrange
{
    abstract class MapPositionSearchRange : EnhancedFunctionCalc
    {
        /// <summary>
        /// The same constant is the multiplier toward the device and the divisor toward the
        /// display, so the two directions stay inverse apart from truncation and rounding.
        /// </summary>
        private const double POSITION_MAP_FACTOR = 858993458.4d;

        protected MapPositionSearchRange(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        #region Static Methods

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            UnitType unit = serviceProvider.UnitTable["Position"];
            // A long divided by a double gives a double, so no integer division happens;
            // 1717986916 / 858993458.4 is about 1.999999999, which rounds to 2.
            double result = (deviceValue / POSITION_MAP_FACTOR);
            return Math.Round(result, unit.EditPrecision);
        }

        public static long CalculateDeviceValue(double displayValue)
        {
            double result = (displayValue * POSITION_MAP_FACTOR); 

            // Example: 2 * 858993458.4 gives 1717986916.8, truncated to 1717986916.
            return (long)result;
        }
        #endregion
    }

    class MapToDeviceValuePositionSearchRange : MapPositionSearchRange
    {
        public MapToDeviceValuePositionSearchRange(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
                return "MapToDeviceValuePositionSearchRange";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(value); 
        }
    }


    class MapToDisplayValuePositionSearchRange : MapPositionSearchRange
    {
        public MapToDisplayValuePositionSearchRange(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
                return "MapToDisplayValuePositionSearchRange";
            }
        }

        protected override Variant Calculate()
        {
            long value = Operands[0].Var.Value.LongValue;
            return CalculateDisplayValue(ServiceProvider, value); 
        }
    }
}
