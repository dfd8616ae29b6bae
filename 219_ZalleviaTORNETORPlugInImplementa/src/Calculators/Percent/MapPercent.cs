/*
 * Converts percent values between the editor's display form and the device's integer form, with a
 * fixed scale of 0xFFFF standing for 100 percent. The abstract base holds both static conversions.
 * MapToDeviceValuePercent reads one double operand and calls CalculateDeviceValue.
 * MapToDisplayValuePercent reads one int operand and calls CalculateDisplayValue, passing its
 * service provider so the rounding precision of the Percent unit can be looked up.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Percent
{
    abstract class MapPercent : EnhancedFunctionCalc
    {
        /// <summary>
        /// 0xFFFF is 65535, the device value for 100 percent in both directions.
        /// </summary>
        private const double PERCENT_MAP_FACTOR = 0xFFFF;

        protected MapPercent(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        #region Static Methods

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            UnitType unit = serviceProvider.UnitTable["Percent"];
            // Multiplying by 100d first keeps the arithmetic in double; for example 32767 * 100 /
            // 65535 is about 49.9992, which rounds to 50 at two digits of precision.
            double result = (deviceValue * 100d / PERCENT_MAP_FACTOR);
            return Math.Round(result, unit.EditPrecision);
        }

        public static int CalculateDeviceValue(double displayValue)
        {
            double result = displayValue * PERCENT_MAP_FACTOR / 100;

            // The cast truncates toward zero, so 50 percent gives 32767.5 and becomes 32767.
            return (int)result;
        }
        #endregion
    }

    class MapToDeviceValuePercent : MapPercent
    {
        public MapToDeviceValuePercent(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
                return "MapToDeviceValuePercent";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(value); 
        }
    }


    class MapToDisplayValuePercent : MapPercent
    {
        public MapToDisplayValuePercent(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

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
                return "MapToDisplayValuePercent";
            }
        }

        protected override Variant Calculate()
        {
            // The operand is read as int, although CalculateDisplayValue accepts a long.
            int value = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(ServiceProvider, value); 
        }
    }
}
