/*
 * Maps weight between a long device value and a display value with the factor 1000. Display
 * results are rounded to the Weight unit's edit precision, and device results are truncated.
 */
using System;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Weight
{
    abstract class MapWeight : EnhancedFunctionCalc
    {
        private const double WEIGHT_MAP_FACTOR = 1000;

        protected MapWeight(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            var unitType = serviceProvider.UnitTable["Weight"];

            //Weight display value = device value / Weightmapfactor
            double displayValue = deviceValue / WEIGHT_MAP_FACTOR;

            return Math.Round(displayValue, unitType.EditPrecision);
        }

        public static long CalculateDeviceValue(double displayValue)
        {
            //Weight device value = Weight display value * Weightmapfactor
            decimal deviceValue = (decimal)displayValue * (decimal)WEIGHT_MAP_FACTOR;

            return (long)deviceValue;
        }
    }
}
