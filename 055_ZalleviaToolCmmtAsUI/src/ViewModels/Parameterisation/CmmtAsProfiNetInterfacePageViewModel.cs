/*
 * Declares which device parameter backs each PROFINET interface value on the page. These are the
 * device name, the active IP address, subnet mask and gateway, and six MAC address parts. Each
 * override stores a ToolParameterWrapper in its own field, is tagged with a RepresentsParameter
 * address string, and raises PropertyChanged with its own name on every set. The base class
 * supplies the rest of the page behaviour.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsProfiNetInterfacePageViewModel : ProfiNetInterfacePageViewModel
    {
        #region ProfiNetInterface ParameterWrapper

        private ToolParameterWrapper _deviceNameWrapper;

        /// <summary>
        /// The device name has an address of its own in a different number range from the network
        /// values below, which all start with P0.1200x.1.
        /// </summary>
        [RepresentsParameter("P0.11295001.0.0")]
        public override ToolParameterWrapper DeviceNameWrapper
        {
            get => _deviceNameWrapper;
            set
            {
                _deviceNameWrapper = value;
                // The wrapper is not compared before assignment, so setting the same wrapper again
                // still notifies bound views.
                OnPropertyChanged(nameof(DeviceNameWrapper));
            }
        }

        private ToolParameterWrapper _ipaddressActiveWrapper;

        /// <summary>
        /// The active IP address, subnet mask and gateway share the suffix .1.0 and differ only in
        /// the second field: 12004, 12005 and 12006.
        /// </summary>
        [RepresentsParameter("P0.12004.1.0")]
        public override ToolParameterWrapper IpaddressActiveWrapper
        {
            get => _ipaddressActiveWrapper;
            set
            {
                _ipaddressActiveWrapper = value;
                OnPropertyChanged(nameof(IpaddressActiveWrapper));
            }
        }

        private ToolParameterWrapper _subnetmaskActiveWrapper;

        [RepresentsParameter("P0.12005.1.0")]
        public override ToolParameterWrapper SubnetmaskActiveWrapper
        {
            get => _subnetmaskActiveWrapper;
            set
            {
                _subnetmaskActiveWrapper = value;
                OnPropertyChanged(nameof(SubnetmaskActiveWrapper));
            }
        }

        private ToolParameterWrapper _gatewayActiveWrapper;

        [RepresentsParameter("P0.12006.1.0")]
        public override ToolParameterWrapper GatewayActiveWrapper
        {
            get => _gatewayActiveWrapper;
            set
            {
                _gatewayActiveWrapper = value;
                OnPropertyChanged(nameof(GatewayActiveWrapper));
            }
        }

        /// <summary>
        /// All six MAC address wrappers point at P0.12007.1 and differ only in the last field. That
        /// field runs 0 to 5 in step with the number in the property name, so MacAddressWrapper3
        /// maps to P0.12007.1.3.
        /// </summary>
        private ToolParameterWrapper _macAddressWrapper0;

        [RepresentsParameter("P0.12007.1.0")]
        public override ToolParameterWrapper MacAddressWrapper0
        {
            get => _macAddressWrapper0;
            set
            {
                _macAddressWrapper0 = value;
                OnPropertyChanged(nameof(MacAddressWrapper0));
            }
        }

        private ToolParameterWrapper _macAddressWrapper1;

        [RepresentsParameter("P0.12007.1.1")]
        public override ToolParameterWrapper MacAddressWrapper1
        {
            get => _macAddressWrapper1;
            set
            {
                _macAddressWrapper1 = value;
                OnPropertyChanged(nameof(MacAddressWrapper1));
            }
        }

        private ToolParameterWrapper _macAddressWrapper2;

        [RepresentsParameter("P0.12007.1.2")]
        public override ToolParameterWrapper MacAddressWrapper2
        {
            get => _macAddressWrapper2;
            set
            {
                _macAddressWrapper2 = value;
                OnPropertyChanged(nameof(MacAddressWrapper2));
            }
        }

        private ToolParameterWrapper _macAddressWrapper3;

        [RepresentsParameter("P0.12007.1.3")]
        public override ToolParameterWrapper MacAddressWrapper3
        {
            get => _macAddressWrapper3;
            set
            {
                _macAddressWrapper3 = value;
                OnPropertyChanged(nameof(MacAddressWrapper3));
            }
        }

        private ToolParameterWrapper _macAddressWrapper4;

        [RepresentsParameter("P0.12007.1.4")]
        public override ToolParameterWrapper MacAddressWrapper4
        {
            get => _macAddressWrapper4;
            set
            {
                _macAddressWrapper4 = value;
                OnPropertyChanged(nameof(MacAddressWrapper4));
            }
        }

        private ToolParameterWrapper _macAddressWrapper5;

        /// <summary>
        /// MacAddressWrapper5 with last field 5 closes the set of six parts; no seventh part is
        /// declared.
        /// </summary>
        [RepresentsParameter("P0.12007.1.5")]
        public override ToolParameterWrapper MacAddressWrapper5
        {
            get => _macAddressWrapper5;
            set
            {
                _macAddressWrapper5 = value;
                OnPropertyChanged(nameof(MacAddressWrapper5));
            }
        }
        #endregion
    }
}
