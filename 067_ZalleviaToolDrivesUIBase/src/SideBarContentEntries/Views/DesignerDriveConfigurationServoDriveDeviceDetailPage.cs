namespace Zallevia.Tool.Drives.UIBase.SideBarContentEntries.Views
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;
    using Zallevia.Tool.Drives.UIBase.SideBarContentEntries.ViewModels;
    using Zallevia.Tool.Drives.UIBase.Views;

#pragma warning disable SA1649 // File name should match first type name

    /// <summary>
    /// Class for a design-time variant of the drive configuration device detail entry
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.SideBarContentEntries.ViewModels.DriveConfigurationServoDriveDeviceDetailPageViewModel" />
    [SuppressMessage("Microsoft.Maintainability", "CA1506:Avoid excessive class coupling", Justification = "Is enabled via IDE - checked in code review.")]
    public class DesignerDriveConfigurationServoDriveDeviceDetailPage
        : DriveConfigurationServoDriveDeviceDetailPageViewModel
    {
        /// <summary>
        /// Gets or sets the tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The device name tool parameter wrapper.</value>
        public override Helpers.ToolParameterWrapper DeviceNameToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The type of the device tool parameter wrapper.</value>
        public override Helpers.ToolParameterWrapper DeviceTypeToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The part number tool parameter wrapper.</value>
        public override Helpers.ToolParameterWrapper PartNumberToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The revision tool parameter wrapper.</value>
        public override Helpers.ToolParameterWrapper RevisionToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the firmware tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The firmware tool parameter wrapper.</value>
        public override Helpers.ToolParameterWrapper FirmwareToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the serial number tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The serial number tool parameter wrapper.</value>
        public Helpers.ToolParameterWrapper SerialNumberToolParameterWrapper { get; set; }

        /// <summary>
        /// Gets or sets the product key tool parameter wrapper, which contains the reflection on the model data.
        /// </summary>
        /// <value>The product key tool parameter wrapper.</value>
        public override Helpers.ToolParameterWrapper ProductKeyToolParameterWrapper { get; set; }
    }
}
