/*
 * Maps the torque constant between a fixed-point int with 4096 counts per display unit and a
 * double, using only the constant, so no parameters or unit table are involved.
 */
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueConstant
{
    abstract class MapTorqueConstant : EnhancedFunctionCalc
    {
        private const double TORQUE_CONSTANT_MAP_FACTOR = 4096;

        protected MapTorqueConstant(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateDisplayValue(int deviceValue)
        {
            double controlValue = deviceValue / TORQUE_CONSTANT_MAP_FACTOR;

            return controlValue;
        }

        public static int CalculateDeviceValue(double displayValue)
        {
            double deviceValue = displayValue * TORQUE_CONSTANT_MAP_FACTOR;

            // The cast truncates toward zero: -1.0001 gives -4096.4096, returned as -4096.
            return (int)deviceValue;
        }
    }
}
