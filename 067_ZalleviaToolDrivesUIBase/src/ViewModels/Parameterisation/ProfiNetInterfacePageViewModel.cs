using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// Class <c>ViewModel</c> models ViewModel class for <c>ProfiNetInterfacePageViewModel</c>.
    /// </summary>
    public abstract class ProfiNetInterfacePageViewModel : ParameterisationPageViewModel
    {
        #region Properties

        /// <summary>Gets the ProfiNet name wrapper</summary>
        public abstract ToolParameterWrapper DeviceNameWrapper { get; set; }

        /// <summary>Gets the IpaddressActive wrapper</summary>
        public abstract ToolParameterWrapper IpaddressActiveWrapper { get; set; }

        /// <summary>Gets the SubnetmaskActive wrapper</summary>
        public abstract ToolParameterWrapper SubnetmaskActiveWrapper { get; set; }

        /// <summary>Gets the GatewayActive wrapper</summary>
        public abstract ToolParameterWrapper GatewayActiveWrapper { get; set; }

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
        protected override void ResumeAsync() { }

        /// <inheritdoc />
        protected override void SuspendAsync() { }

        /// <inheritdoc />
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group) { }

        /// <inheritdoc />
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName) { }

        /// <inheritdoc />
        protected override void OnlineStateChanged(bool onlineState) { }
        #endregion interface overrides
    }
}
