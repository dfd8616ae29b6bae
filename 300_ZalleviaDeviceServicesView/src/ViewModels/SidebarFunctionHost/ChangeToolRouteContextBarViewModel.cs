/*
 * Holds the fixed data for one bar in the change-route popup: its kind (network or serial), a
 * title, whether network input is enabled, and the prompt text for the address field.
 */
using Zallevia.DeviceServices.View.Properties;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost
{
    public class ChangeToolRouteContextBarViewModel
    {
        public enum BarType
        {
            Network,
            Serial
        }

        private readonly BarType _type;
        public string Title { get; }
        public bool IsNetworkElementEnabled { get; }
        public string InputTextDescription { get; }
        
        public ChangeToolRouteContextBarViewModel(BarType type, string title)
        {
            _type = type;
            Title = title;
            // Only the Network kind enables the network input, so a Serial bar always reports
            // false here.
            IsNetworkElementEnabled = type == BarType.Network;
            InputTextDescription = Resources.Suite_DeviceServicesView_TextBlockEnterIpOrSelectDevice; 
        }

        /// <summary>
        /// Returns the enum name, e.g. "Network"; ChangeToolRouteViewModel adds this text to a
        /// telemetry event name when the selected bar changes.
        /// </summary>
        public override string ToString()
        {
            return _type.ToString();
        }
    }
}
