/*
 * Gives the drive-configuration detail page its device identity fields, each a parameter wrapper
 * tied by the RepresentsParameter attribute to an address string and marked as DriveOperation. The
 * overridden properties fill the slots the base page already declares for name, type, part number,
 * revision, firmware and product key, while the serial number is added as a new property. Every
 * setter stores the wrapper and then raises a property-changed notification under the property's
 * own name, so anything listening sees the new wrapper.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.SideBarContentEntries.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.SideBarContentEntries.ViewModels
{
    /// <inheritdoc />
    public class CmmtAsDriveConfigurationServoDriveDeviceDetailPageViewModel : DriveConfigurationServoDriveDeviceDetailPageViewModel
    {
        private ToolParameterWrapper _deviceNameToolParameterWrapper;
        /// <inheritdoc />
        [RepresentsParameter("P0.902.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper DeviceNameToolParameterWrapper
        {
            get => _deviceNameToolParameterWrapper;
            set
            {
                // No equality check comes before the notification, so assigning the same wrapper
                // again still notifies listeners.
                _deviceNameToolParameterWrapper = value;
                // nameof keeps the notified name tied to the property, so renaming the property
                // cannot leave the notification using an old name.
                OnPropertyChanged(nameof(DeviceNameToolParameterWrapper));
            }
        }

        private ToolParameterWrapper _deviceTypeToolParameterWrapper;
        /// <inheritdoc />
        [RepresentsParameter("P0.71.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper DeviceTypeToolParameterWrapper
        {
            get => _deviceTypeToolParameterWrapper;
            set
            {
                _deviceTypeToolParameterWrapper = value;
                OnPropertyChanged(nameof(DeviceTypeToolParameterWrapper));
            }
        }
        
        private ToolParameterWrapper _partNumberToolParameterWrapper;
        /// <inheritdoc />
        [RepresentsParameter("P0.70.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper PartNumberToolParameterWrapper
        {
            get => _partNumberToolParameterWrapper;
            set
            {
                _partNumberToolParameterWrapper = value;
                OnPropertyChanged(nameof(PartNumberToolParameterWrapper));
            }
        }
        
        private ToolParameterWrapper _revisionToolParameterWrapper;
        /// <inheritdoc />
        [RepresentsParameter("P0.72.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper RevisionToolParameterWrapper
        {
            get => _revisionToolParameterWrapper;
            set
            {
                _revisionToolParameterWrapper = value;
                OnPropertyChanged(nameof(RevisionToolParameterWrapper));
            }
        }
        
        private ToolParameterWrapper _firmwareToolParameterWrapper;
        /// <inheritdoc />
        [RepresentsParameter("P0.960.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper FirmwareToolParameterWrapper
        {
            get => _firmwareToolParameterWrapper;
            set
            {
                _firmwareToolParameterWrapper = value;
                OnPropertyChanged(nameof(FirmwareToolParameterWrapper));
            }
        }
        
        /// <summary>
        /// This property is new rather than an override, so it is reachable only through this
        /// concrete type and not through the base page's members.
        /// </summary>
        private ToolParameterWrapper _serialNumberToolParameterWrapper;
        /// <summary>
        /// Provides the serial number of the device.
        /// </summary>
        [RepresentsParameter("P0.79.0.0", EssentialType.DriveOperation)]
        public ToolParameterWrapper SerialNumberToolParameterWrapper
        {
            get => _serialNumberToolParameterWrapper;
            set
            {
                _serialNumberToolParameterWrapper = value;
                OnPropertyChanged(nameof(SerialNumberToolParameterWrapper));
            }
        }
        
        private ToolParameterWrapper _productKeyToolParameterWrapper;
        /// <inheritdoc />
        [RepresentsParameter("P0.791.0.0", EssentialType.DriveOperation)]
        public override ToolParameterWrapper ProductKeyToolParameterWrapper
        {
            get => _productKeyToolParameterWrapper;
            set
            {
                _productKeyToolParameterWrapper = value;
                OnPropertyChanged(nameof(ProductKeyToolParameterWrapper));
            }
        }
    }
}
