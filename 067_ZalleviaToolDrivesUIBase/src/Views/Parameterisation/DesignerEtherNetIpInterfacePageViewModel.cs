/*
 * Provides an internal EtherNetIpInterfacePageViewModel subclass whose overrides are all settable
 * auto-properties with no initial value. The active IP address, subnet mask and gateway use
 * ToolParameterWrapper. Their configurable counterparts and the DHCP setting use
 * LockableToolParameterWrapper, and the MAC address is spread over six wrappers numbered 0 to 5.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// These setters run no locking logic; they only store the wrapper they are given. Each MAC
    /// wrapper is a separate property, so setting one leaves the other five at their default.
    /// </summary>
    internal class DesignerEtherNetIpInterfacePageViewModel : EtherNetIpInterfacePageViewModel
    {
        /// <inheritdoc />
        public override ToolParameterWrapper IpaddressActiveWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper SubnetmaskActiveWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper GatewayActiveWrapper { get; set; }

        /// <inheritdoc />
        public override LockableToolParameterWrapper DHCPConfigWrapper { get; set; }

        /// <inheritdoc />
        public override LockableToolParameterWrapper IpaddressConfigWrapper { get; set; }

        /// <inheritdoc />
        public override LockableToolParameterWrapper SubnetmaskConfigWrapper { get; set; }

        /// <inheritdoc />
        public override LockableToolParameterWrapper GatewayConfigWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MacAddressWrapper0 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MacAddressWrapper1 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MacAddressWrapper2 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MacAddressWrapper3 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MacAddressWrapper4 { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper MacAddressWrapper5 { get; set; }
    }
}
