/*
 * Binds the EtherNet/IP interface page to CMMT AS parameters: active IP address, subnet mask and
 * gateway, their configured counterparts plus the DHCP setting, and six MAC address entries. Every
 * override follows the same pattern: the getter returns a private field, and the setter stores the
 * assigned wrapper and raises OnPropertyChanged with the property's name. The configured values
 * and the DHCP setting use LockableToolParameterWrapper while the active values and MAC entries
 * use ToolParameterWrapper, matching the types the base page declares for these overrides. The
 * class performs no reading, conversion or validation of addresses itself.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     ViewModel to display interface parameters to the user for CMMT AS
    /// </summary>
    public class CmmtAsEtherNetIpInterfacePageViewModel : EtherNetIpInterfacePageViewModel
    {
        #region Properties

        /// <summary>
        /// The three active-value addresses end in 12004, 12005 and 12006, while the configured
        /// values use 12000 to 12003, so each active/config pair is bound to distinct parameters.
        /// </summary>
        [RepresentsParameter("P0.12004.1.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper IpaddressActiveWrapper
        {
            // Returns null until the wrapper has been assigned through the setter.
            get => _ipaddressActiveWrapper;
            set
            {
                _ipaddressActiveWrapper = value;
                // The literal must match the property name exactly, or bound views will not
                // refresh when a new wrapper is assigned.
                OnPropertyChanged("IpaddressActiveWrapper");
            }
        }

        [RepresentsParameter("P0.12005.1.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SubnetmaskActiveWrapper
        {
            get => _subnetmaskActiveWrapper;
            set
            {
                _subnetmaskActiveWrapper = value;
                OnPropertyChanged("SubnetmaskActiveWrapper");
            }
        }

        [RepresentsParameter("P0.12006.1.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper GatewayActiveWrapper
        {
            get => _gatewayActiveWrapper;
            set
            {
                _gatewayActiveWrapper = value;
                OnPropertyChanged("GatewayActiveWrapper");
            }
        }

        /// <summary>
        /// The override must keep the LockableToolParameterWrapper type, because C# requires an
        /// override to match the base property's type; assigning a plain ToolParameterWrapper here
        /// would not compile.
        /// </summary>
        [RepresentsParameter("P0.12000.1.0", EssentialType.Unimportant)]
        public override LockableToolParameterWrapper DHCPConfigWrapper
        {
            get => _dhcpConfigWrapper;
            set
            {
                _dhcpConfigWrapper = value;
                OnPropertyChanged("DHCPConfigWrapper");
            }
        }

        /// <summary>
        /// The configured IP address, subnet mask and gateway, and the DHCP setting, share the
        /// Lockable wrapper type, which sets these four apart from the read-side wrappers.
        /// </summary>
        [RepresentsParameter("P0.12001.1.0", EssentialType.Unimportant)]
        public override LockableToolParameterWrapper IpaddressConfigWrapper
        {
            get => _ipaddressConfigWrapper;
            set
            {
                _ipaddressConfigWrapper = value;
                OnPropertyChanged("IpaddressConfigWrapper");
            }
        }

        [RepresentsParameter("P0.12002.1.0", EssentialType.Unimportant)]
        public override LockableToolParameterWrapper SubnetmaskConfigWrapper
        {
            get => _subnetmaskConfigWrapper;
            set
            {
                _subnetmaskConfigWrapper = value;
                OnPropertyChanged("SubnetmaskConfigWrapper");
            }
        }

        [RepresentsParameter("P0.12003.1.0", EssentialType.Unimportant)]
        public override LockableToolParameterWrapper GatewayConfigWrapper
        {
            get => _gatewayConfigWrapper;
            set
            {
                _gatewayConfigWrapper = value;
                OnPropertyChanged("GatewayConfigWrapper");
            }
        }

        /// <summary>
        /// All six MAC wrappers use the same address prefix "P0.12007.1." and differ only in the
        /// last segment, which runs from 0 to 5 in step with the digit at the end of the property
        /// name.
        /// </summary>
        [RepresentsParameter("P0.12007.1.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper MacAddressWrapper0
        {
            get => _macAddressWrapper0;
            set
            {
                _macAddressWrapper0 = value;
                OnPropertyChanged("MacAddressWrapper0");
            }
        }

        /// <summary>
        /// Keep the final address segment equal to the property suffix when editing; swapping them
        /// would show the entries in the wrong position without any error.
        /// </summary>
        [RepresentsParameter("P0.12007.1.1", EssentialType.Unimportant)]
        public override ToolParameterWrapper MacAddressWrapper1
        {
            get => _macAddressWrapper1;
            set
            {
                _macAddressWrapper1 = value;
                OnPropertyChanged("MacAddressWrapper1");
            }
        }

        [RepresentsParameter("P0.12007.1.2", EssentialType.Unimportant)]
        public override ToolParameterWrapper MacAddressWrapper2
        {
            get => _macAddressWrapper2;
            set
            {
                _macAddressWrapper2 = value;
                OnPropertyChanged("MacAddressWrapper2");
            }
        }

        [RepresentsParameter("P0.12007.1.3", EssentialType.Unimportant)]
        public override ToolParameterWrapper MacAddressWrapper3
        {
            get => _macAddressWrapper3;
            set
            {
                _macAddressWrapper3 = value;
                OnPropertyChanged("MacAddressWrapper3");
            }
        }

        [RepresentsParameter("P0.12007.1.4", EssentialType.Unimportant)]
        public override ToolParameterWrapper MacAddressWrapper4
        {
            get => _macAddressWrapper4;
            set
            {
                _macAddressWrapper4 = value;
                OnPropertyChanged("MacAddressWrapper4");
            }
        }

        [RepresentsParameter("P0.12007.1.5", EssentialType.Unimportant)]
        public override ToolParameterWrapper MacAddressWrapper5
        {
            get => _macAddressWrapper5;
            set
            {
                _macAddressWrapper5 = value;
                // Like every other setter here, this raises the notification even when the same
                // wrapper is assigned again.
                OnPropertyChanged("MacAddressWrapper5");
            }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// The field order mirrors the property order, and each field is written only by its own
        /// setter.
        /// </summary>
        private ToolParameterWrapper _ipaddressActiveWrapper;
        private ToolParameterWrapper _subnetmaskActiveWrapper;
        private ToolParameterWrapper _gatewayActiveWrapper;
        /// <summary>
        /// The four config fields are Lockable wrappers, matching their properties; the other nine
        /// hold plain ToolParameterWrapper instances.
        /// </summary>
        private LockableToolParameterWrapper _dhcpConfigWrapper;
        private LockableToolParameterWrapper _ipaddressConfigWrapper;
        private LockableToolParameterWrapper _subnetmaskConfigWrapper;
        private LockableToolParameterWrapper _gatewayConfigWrapper;
        /// <summary>
        /// The six MAC fields are separate scalars rather than an array, so each one is bound to
        /// its own attributed property.
        /// </summary>
        private ToolParameterWrapper _macAddressWrapper0;
        private ToolParameterWrapper _macAddressWrapper1;
        private ToolParameterWrapper _macAddressWrapper2;
        private ToolParameterWrapper _macAddressWrapper3;
        private ToolParameterWrapper _macAddressWrapper4;
        private ToolParameterWrapper _macAddressWrapper5;

        #endregion Fields
    }
}
