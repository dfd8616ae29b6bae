/*
 * Converts fine percent values between display and device form with the same scale as plain
 * percent, where 0xFFFF stands for 100 percent. It differs only in that display rounding uses the
 * precision of the PercentFine unit. The abstract base owns the static conversions.
 * MapToDeviceValuePercentFine takes one double operand toward the device, and
 * MapToDisplayValuePercentFine takes one int operand back toward the display, passing its service
 * provider for the unit lookup.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.PercentFine
{
    abstract class MapPercentFine : EnhancedFunctionCalc
    {
        /// <summary>
        /// 65535 device steps stand for 100 percent.
        /// </summary>
        private const double PERCENT_FINE_MAP_FACTOR = 0xFFFF;

        protected MapPercentFine(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) 
        {
        }

        #region Static Methods

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            UnitType unit = serviceProvider.UnitTable["PercentFine"];
            // Example: 8087 * 100 / 65535 is about 12.33997, which rounds back to 12.34 at two
            // digits; Math.Round uses its default round-half-to-even rule here.
            double result = (deviceValue * 100d / PERCENT_FINE_MAP_FACTOR);
            return Math.Round(result, unit.EditPrecision);
        }

        public static int CalculateDeviceValue(double displayValue)
        {
            double result = displayValue * PERCENT_FINE_MAP_FACTOR / 100;

            // Truncation toward zero: 12.34 gives 8087.019 and stores 8087, so a round trip can
            // lose part of one step.
            return (int)result;
        }
        #endregion
    }

    class MapToDeviceValuePercentFine : MapPercentFine
    {
        public MapToDeviceValuePercentFine(IEditorServiceProvider serviceProvider) : base(serviceProvider) 
        {
        }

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
                return "MapToDeviceValuePercentFine";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(value);
        }
    }


    class MapToDisplayValuePercentFine : MapPercentFine
    {
        public MapToDisplayValuePercentFine(IEditorServiceProvider serviceProvider) : base(serviceProvider) 
        {
        }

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
                return "MapToDisplayValuePercentFine";
            }
        }

        protected override Variant Calculate()
        {
            int value = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(ServiceProvider, value);
        }
    }
}
