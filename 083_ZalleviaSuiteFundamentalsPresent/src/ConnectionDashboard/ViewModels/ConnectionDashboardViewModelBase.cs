/*
 * Supplies shared dashboard state for the most important device notification. The setter of
 * MostImportantError raises change notifications for every property derived from it. Those
 * properties read the notification's AdditionalInformation key-value pairs for the keys
 * NavigationPath, DeviceName, ModuleNumber and DeviceType. The constructor requires the
 * component's connection service adapter and wires a command that formats the notification as
 * plain text and puts it on the clipboard. The derived members dereference MostImportantError
 * directly, so it must be assigned before they are read or the command runs.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows;
using log4net;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.Connection.Contract.Device;
using Zallevia.SuiteFundamentals.Presentation.Properties;

namespace Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard.ViewModels
{
    public class ConnectionDashboardViewModelBase : BindableBase
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(ConnectionDashboardViewModel));

        private DeviceNotification _mostImportantError;
        private bool _isCopying;
        
        public ConnectionDashboardViewModelBase(ToolObjects toolObjects)
        {
            ToolObjects = toolObjects;
            // Fails fast when the component has no connection service adapter, so derived classes
            // can rely on DeviceConnectionAdapter being non-null right after construction.
            DeviceConnectionAdapter = ToolObjects.Component.ConnectionServiceAdapter ?? throw new InvalidOperationException("No valid DeviceConnectionService");
            CopyMessageMaskCommand = new RelayCommand(ExecuteCopyMessage);
        }

        protected ToolObjects ToolObjects { get; }
        protected IConnectionServiceAdapter DeviceConnectionAdapter { get; set; }

        public RelayCommand CopyMessageMaskCommand { get; }
        
        public Boolean IsNavigationLinkVisible
        {
            get
            {
                // Requires MostImportantError to be non-null; only its AdditionalInformation may
                // be missing, and in that case the link stays hidden.
                var additionalInformation = MostImportantError.AdditionalInformation;
                if (additionalInformation is null)
                {
                    return false;
                }

                var navigationPathEntry = additionalInformation.FirstOrDefault(e => e.Key == "NavigationPath");
                // When no NavigationPath entry exists, FirstOrDefault returns a default pair, and
                // its null Key marks the absence.
                if (navigationPathEntry.Key is null)
                {
                    return false;
                }

                return true;
            }
        }
        
        public bool MostImportantErrorHasIdentifier => this.MostImportantError.Identifier != null;
        
        public bool MostImportantErrorHasDeviceNameInformation
        {
            get
            {
                // Check if the AdditionalInformation property exists and contains the key "DeviceName"                
                var additionalInformation = MostImportantError.AdditionalInformation;
                if (additionalInformation is null)
                {
                    return false;
                }
        
                var deviceNameEntry = additionalInformation.FirstOrDefault(e => e.Key == "DeviceName");
                if (deviceNameEntry.Key is null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Recomputed on every read; bindings learn of changes only through the notification raised
        /// by the MostImportantError setter.
        /// </summary>
        public string DeviceName => GetDeviceNameAndModule();

        public DeviceNotification MostImportantError
        {
            get => this._mostImportantError;
            set
            {
                // Assigning an equal notification again raises no notifications.
                if (Equals(value, this._mostImportantError))
                {
                    return;
                }

                _mostImportantError = value;
                // Each dependent property is computed from the notification, so each one is
                // announced here; leaving one out would keep its bound value stale.
                OnPropertyChanged(nameof(this.MostImportantErrorHasDeviceNameInformation));
                OnPropertyChanged(nameof(this.DeviceName));
                OnPropertyChanged(nameof(this.IsNavigationLinkVisible));
                OnPropertyChanged(nameof(this.MostImportantErrorHasIdentifier));
                OnPropertyChanged(nameof(this.MostImportantError));
            }
        }

        private string GetDeviceNameAndModule()
        {
            // Missing entries give null values. For example, DeviceName "Drive1" with ModuleNumber
            // "3" yields "Drive1 | " followed by the module caption and "3". Without ModuleNumber
            // the result is just "Drive1".
            var deviceName = this.MostImportantError.AdditionalInformation?.FirstOrDefault(kv => kv.Key == "DeviceName").Value;
            var moduleInfo = MostImportantError.AdditionalInformation
                ?.FirstOrDefault(kv => kv.Key == "ModuleNumber").Value;
            return deviceName
                   + (string.IsNullOrEmpty(moduleInfo)
                       ? ""
                       : $" | {Resource.SuiteFundamentals_ModuleCaption}{moduleInfo}");
        }

        private void ExecuteCopyMessage(object o)
        {
            // Ignores a re-entrant invocation while a copy is still in progress.
            if (_isCopying)
            {
                return;
            }

            _isCopying = true;

            try
            {
                // Lines are appended in a fixed order: description, device name with module,
                // device type, then error identifier. Empty parts are left out, so an empty
                // notification copies an empty string.
                var sb = new StringBuilder();
                if (!string.IsNullOrEmpty(this.MostImportantError.Description))
                {
                    sb.AppendLine(this.MostImportantError.Description);
                }

                if (this.MostImportantErrorHasDeviceNameInformation)
                {
                    sb.AppendLine($"{Resource.SuiteFundamentals_TextBlockDeviceName}{GetDeviceNameAndModule()}");
                }

                var deviceType = this.MostImportantError.AdditionalInformation?.FirstOrDefault(kv => kv.Key == "DeviceType").Value;
                if(!string.IsNullOrEmpty(deviceType))
                {
                    sb.AppendLine($"{Resource.SuiteFundamentals_TextBlockDeviceType}{deviceType}");
                }

                if (!string.IsNullOrEmpty(this.MostImportantError.Identifier))
                {
                    sb.AppendLine($"{Resource.SuiteFundamentals_TextBlockErrorNumber}{this.MostImportantError.Identifier}");
                }

                Zallevia.ToolSuite.SDK.Clipboard.ClipboardManager cbm = new Zallevia.ToolSuite.SDK.Clipboard.ClipboardManager();
                // The assembled text is placed on the clipboard in the plain text format.
                cbm.CopyToClipboard(sb.ToString(), DataFormats.Text);
            }
            finally
            {
                // Reset in finally, so a clipboard call that throws does not block later copies.
                _isCopying = false;
            }
        }
    }
}
