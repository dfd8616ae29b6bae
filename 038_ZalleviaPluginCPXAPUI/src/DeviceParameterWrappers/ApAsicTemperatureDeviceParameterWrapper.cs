/*
 * Wraps a device parameter for WPF binding; the displayed text comes from the parameter's own text
 * unless its value, read as a short, is 150 or more, in which case "--" is shown.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;

namespace Zallevia.Plugin.CPX_AP.UI.DeviceParameterWrappers
{
    public class ApAsicTemperatureDeviceParameterWrapper : ParameterWrapper
    {
        public ApAsicTemperatureDeviceParameterWrapper(IParameter deviceParameter)
            : base(deviceParameter, null)
        {
        }

        public override string BindableValueText
        {
            get
            {
                // For example, 149 shows the parameter's text, while 150 shows "--"; a null
                // parameter skips the check.
                if (Parameter != null && Parameter.GetAs<short>() >= 150)
                    return "--";
                return Parameter?.BindableValueText;
            }

            set
            {
                // Writes go to the base wrapper, not straight to the parameter text that the
                // getter reads.
                base.BindableValueText = value;
            }
        }
    }
}
