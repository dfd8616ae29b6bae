using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.ControllerCycleTimeCurrent
{
    /// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
    /// </summary>
    internal abstract class MapControllerCycleTimeCurrent : EnhancedFunctionCalc
    {
        protected MapControllerCycleTimeCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        /// <summary>
        /// Calculates the display value of the ControllerCycleTime from the given device value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value</param>
        /// <returns>Display value of the ControllerCycleTime</returns>
        public static int CalculateDisplayValue(IEditorServiceProvider serviceProvider, int deviceValue)
        {
            // The device stores the cycle time in tenths, so 625 means 62.5 and 1250 means 125.0.
            double controllerCycleTime = ((double)deviceValue) / 10;

            // Compared with a tolerance. 625 maps to index 1.
            if (Math.Abs(controllerCycleTime - 62.5) < 0.001)
            {
                return 1;
            }
            else if(Math.Abs(controllerCycleTime - 125.0) < 0.001)
            {
                return 0;
            }

            // Any value other than 625 or 1250 also gives index 0, the same as 125.0, so unknown
            // values are shown as the 125 entry.
            return 0;
        }

        /// <summary>
        /// Calculates the device value of the ControllerCycleTime from the given display value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="displayValue">Selection index</param>
        /// <returns>Device value</returns>
        public static int CalculateDeviceValue(IEditorServiceProvider serviceProvider, int displayValue)
        {
            // 125.0 is the default, so an index that matches no enum entry is written as 1250.
            double controllerCycleTime = 125.0;

            switch ((CMMPASVarsT.ControllerCycleTimeCurrentEnum)displayValue)
            {
                case CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125:
                    controllerCycleTime = 125.0;
                    break;
                case CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry62:
                    controllerCycleTime = 62.5;
                    break;
            }

            // Example: 62.5 gives 625 and 125.0 gives 1250.
            return (int)(controllerCycleTime * 10);
        }
    }

    /// <summary>
    /// Implementation of the conversion from display to device value.
    /// </summary>
    internal class MapToDeviceValueControllerCycleTimeCurrent : MapControllerCycleTimeCurrent
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDeviceValueControllerCycleTimeCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDeviceValueControllerCycleTimeCurrent"; } }

        /// <summary>
        /// Calculates the device value of the ControllerCycleTime from the given display value.
        /// </summary>
        /// <returns>Device value</returns>
        protected override Variant Calculate()
        {
            int displayValue = Operands[0].Var.Value.IntValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Implementation of the conversion from device to display value.
    /// </summary>
    internal class MapToDisplayValueControllerCycleTimeCurrent : MapControllerCycleTimeCurrent
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDisplayValueControllerCycleTimeCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDisplayValueControllerCycleTimeCurrent"; } }

        /// <summary>
        /// Calculates the display value of the ControllerCycleTime from the given device value.
        /// </summary>
        /// <returns>Display value</returns>
        protected override Variant Calculate()
        {
            int deviceValue = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
