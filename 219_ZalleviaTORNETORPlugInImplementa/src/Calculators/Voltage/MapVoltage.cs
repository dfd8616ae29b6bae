/*
 * Maps voltage between a device int and a double display value with the fixed factor 65535. Only
 * the display direction uses the service provider, to round to the Voltage unit's edit precision.
 */
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Voltage
{
    abstract class MapVoltage : EnhancedFunctionCalc
    {
        private const double VOLTAGE_MAP_FACTOR = 65535;

        protected MapVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int deviceValue)
        {
            var unitType = serviceProvider.UnitTable["Voltage"];

            //Voltage display value = device value / VoltageMapFactor
            double displayValue = deviceValue / VOLTAGE_MAP_FACTOR;
            
            // Example: device value 65535 gives 1.0, and 32768 gives about 0.500008 before
            // rounding.
            return System.Math.Round(displayValue, unitType.EditPrecision);
        }

        public static int CalculateDeviceValue(double displayValue)
        {
            //Voltage device value = Voltage display value * VoltageMapFactor
            double deviceValue = displayValue * VOLTAGE_MAP_FACTOR;

            // Truncation drops the fraction: display 0.5 gives 32767.5, returned as 32767.
            return (int)deviceValue;
        }
    }
}
