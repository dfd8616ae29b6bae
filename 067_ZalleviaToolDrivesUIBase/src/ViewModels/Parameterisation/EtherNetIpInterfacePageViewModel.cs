using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>Class <c>ViewModel</c> models ViewModel class for <c>EtherNetIpInterfacePageViewModel</c>.</summary>
    public abstract class EtherNetIpInterfacePageViewModel : ParameterisationPageViewModel
    {
        #region Properties

        /// <summary>Gets the IpaddressActive wrapper</summary>
        public abstract ToolParameterWrapper IpaddressActiveWrapper { get; set; }

        /// <summary>Gets the SubnetmaskActive wrapper</summary>
        public abstract ToolParameterWrapper SubnetmaskActiveWrapper { get; set; }

        /// <summary>Gets the GatewayActive wrapper</summary>
        public abstract ToolParameterWrapper GatewayActiveWrapper { get; set; }

        /// <summary>
        /// The named handler is attached to this wrapper so that toggling DHCP re-evaluates which
        /// static address fields are locked.
        /// </summary>
        [PropertyChangedEventHandler("ToolParameter_PropertyChanged")]
        public abstract LockableToolParameterWrapper DHCPConfigWrapper { get; set; }

        public abstract LockableToolParameterWrapper IpaddressConfigWrapper { get; set; }

        public abstract LockableToolParameterWrapper SubnetmaskConfigWrapper { get; set; }

        public abstract LockableToolParameterWrapper GatewayConfigWrapper { get; set; }

        /// <summary>Gets the Mac-Address segment 0 wrapper</summary>
        public abstract ToolParameterWrapper MacAddressWrapper0 { get; set; }

        /// <summary>Gets the Mac-Address segment 1 wrapper</summary>
        public abstract ToolParameterWrapper MacAddressWrapper1 { get; set; }

        /// <summary>Gets the Mac-Address segment 2 wrapper</summary>
        public abstract ToolParameterWrapper MacAddressWrapper2 { get; set; }

        /// <summary>Gets the Mac-Address segment 3 wrapper</summary>
        public abstract ToolParameterWrapper MacAddressWrapper3 { get; set; }

        /// <summary>Gets the Mac-Address segment 4 wrapper</summary>
        public abstract ToolParameterWrapper MacAddressWrapper4 { get; set; }

        /// <summary>Gets the Mac-Address segment 5 wrapper</summary>
        public abstract ToolParameterWrapper MacAddressWrapper5 { get; set; }
        #endregion Properties

        #region interface overrides

        /// <inheritdoc />
        protected override void HandlePropertyChanges(string propertyName) { }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged() { }

        /// <inheritdoc />
        protected override void InternalDataModelChanged() { }

        /// <inheritdoc />
        protected override void ActiveRoleChanged() { }

        /// <inheritdoc />
        protected override void ResumeAsync() {
            // Re-applies the lock state on resume, since the DHCP value may have changed while the
            // page was suspended.
            CheckDHCPActive();
        }

        /// <inheritdoc />
        protected override void SuspendAsync() { }

        /// <inheritdoc />
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group) { }

        /// <inheritdoc />
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName) { }

        /// <inheritdoc />
        protected override void OnlineStateChanged(bool onlineState) { }
        #endregion interface overrides
        /// <summary>
        /// Reacts only to an empty property name (whole-object refresh) or a change of ObjectValue;
        /// any other property change of the wrapper is ignored.
        /// </summary>
        void ToolParameter_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName != string.Empty && e.PropertyName != "ObjectValue") {
                return;
            }
            if (sender == DHCPConfigWrapper) {
                CheckDHCPActive();
            }
        }

        /// <summary>
        /// Static address fields are locked while the DHCP flag is true, as DHCP assigns them; with
        /// no DHCP wrapper the flag counts as false and all three stay editable.
        /// </summary>
        void CheckDHCPActive() {
            bool active = DHCPConfigWrapper?.GetAs<bool>() ?? false;

            IpaddressConfigWrapper?.SetLocked(active);
            SubnetmaskConfigWrapper?.SetLocked(active);
            GatewayConfigWrapper?.SetLocked(active);
        }
    }
}
