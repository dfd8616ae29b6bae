namespace Zallevia.Tool.Drives.UIBase.SideBarContentEntries.ViewModels
{
    using System.Windows.Input;
    using Zallevia.Tool.CommonUIComponents.Helpers;
    using Zallevia.Tool.Drives.UIBase.Helpers;

    /// <summary>
    /// Class for the drive configuration view model inside the device details tool.
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.SideBarContentEntries.ViewModels.SideBarContentBaseViewModel" />
    public abstract class DriveConfigurationServoDriveDeviceDetailPageViewModel
        : SideBarContentBaseViewModel
    {
        /// <summary>
        /// The shown members of this class neither read nor write this field.
        /// </summary>
        private bool _onlineState;

        /// <summary>
        /// Gets or sets the tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The device name tool parameter wrapper.</value>
        public abstract ToolParameterWrapper DeviceNameToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The type of the device tool parameter wrapper.</value>
        public abstract ToolParameterWrapper DeviceTypeToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The part number tool parameter wrapper.</value>
        public abstract ToolParameterWrapper PartNumberToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The revision tool parameter wrapper.</value>
        public abstract ToolParameterWrapper RevisionToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the firmware tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The firmware tool parameter wrapper.</value>
        public abstract ToolParameterWrapper FirmwareToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the product key tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The product key tool parameter wrapper.</value>
        public abstract ToolParameterWrapper ProductKeyToolParameterWrapper { get; set; }

        /// <summary>
        /// Class for the event handlers once the properties (which are also inside the model) got changed.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected override void HandlePropertyChanges(string propertyName)
        {
            // needed to set to empty -> otherwise it will be overwritten from the parent class
        }

        /// <summary>
        /// Reports the single essential attibute valid.
        /// </summary>
        /// <param name="propertyIsAvailable">if set to <c>true</c> [property is available].</param>
        /// <param name="propertyName">The property name.</param>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
            // needed to set to empty -> otherwise it will be overwritten from the parent class
        }

        /// <summary>
        /// Determines whether the online state has been changed or not.
        /// </summary>
        /// <param name="onlineState">Is true if this instance is online; otherwise, <c>false</c>.</param>
        protected override void OnlineStateChanged(bool onlineState)
        {
            // needed to set to empty -> otherwise it will be overwritten from the parent class
        }

        /// <summary>
        /// Reports the group essential attibute valid.
        /// </summary>
        /// <param name="groupIsAvailable">if set to <c>true</c> [group is available].</param>
        /// <param name="group">The group.</param>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
            // needed to set to empty -> otherwise it will be overwritten from the parent class
        }

        /// <summary>
        /// Called when the object gets initialised. Has to be extended by derived view models.
        /// </summary>
        protected override void InitialiseAsync()
        {
            // needed to set to empty -> otherwise it will be overwritten from the parent class
        }

        /// <summary>
        /// Called when the object gets disposed. Has to be extended by derived view models.
        /// </summary>
        protected override void DisposeAsync()
        {
            // needed to set to empty -> otherwise it will be overwritten from the parent class
        }

        /// <summary>
        /// Gets the open support portal with product key command.
        /// </summary>
        /// <value>The open support portal with product key command.</value>
        public ICommand OpenSupportPortalWithProductKeyCommand
        {
            get
            {
                // A new command instance is built on every get, so a binding that reads the
                // property again gets a different object.
                return new RelayCommand(
                    a =>
                    {
                        // The process start is queued on the application dispatcher; with no
                        // current dispatcher the command does nothing.
                        ApplicationDispatcher.Current?.InvokeAsync(() =>
                        {
                            // The product key text is appended to the portal path; with no wrapper
                            // the path ends at the trailing slash. The string is passed to the
                            // shell, which resolves it to the default handler for that address.
                            System.Diagnostics.Process.Start(@"www.support-portal.example/sp/" + this.ProductKeyToolParameterWrapper?.BindableValueText);
                        });
                    });
            }
        }
    }
}
