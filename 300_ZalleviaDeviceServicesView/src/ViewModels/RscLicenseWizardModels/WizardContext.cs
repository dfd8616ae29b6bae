/*
 * Holds the state that the license wizard steps share for one device: the device, its license
 * handling function, the license rows shown to the user, a device image, and bindable values such
 * as the ticket ID, credentials and the connection and selection flags. The constructor throws
 * unless the device exists and exposes the license function, so Device and LicenseHandlingFunction
 * are never null afterwards. Each bindable setter raises PropertyChanged only when the value
 * really changes. Dispose asks the license function to disconnect on its first call, and later
 * calls return at once.
 */
using System;
using System.Collections.ObjectModel;
using System.Security;
using System.Threading;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.DeviceServices.Model;
using System.Windows.Media.Imaging;
using Zallevia.ProductImages;

namespace Zallevia.DeviceServices.View.ViewModels.RscLicenseWizardModels
{
    public class WizardContext : BindableBase, IDisposable
    {
        private readonly BitmapImage _deviceImage;
        /// <summary>
        /// Loaded once and shared by every context. It is used when the device has no type or the
        /// repository finds no image for it.
        /// </summary>
        private static readonly BitmapImage GenericDeviceImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/GenericDevice.png"));

        public WizardContext(IDevice device)
        {
            Device = device ?? throw new ArgumentNullException(nameof(device));
            // A null result becomes an ArgumentException that names the device, so a context can
            // only be built for a device that offers license handling.
            LicenseHandlingFunction = device.GetDeviceFunction<IRscLicenseHandlingFunction>() ??
                                      throw new ArgumentException(
                                          $"Device '{device.Name}' does not have {nameof(IRscLicenseHandlingFunction)}"
                                          , nameof(device));
            LicenseList = new ObservableCollection<LicenseDisplayItem>();

            // A null or whitespace Type skips the repository lookup. A null lookup result also
            // falls back to GenericDeviceImage, so DeviceImage is never null.
            var imageForDevice = !string.IsNullOrWhiteSpace(device.Type)
                ? ProductImageRepository.GetProductImageByIdentcode(device.Type) : null;
            _deviceImage = imageForDevice ?? GenericDeviceImage;
        }
        
        public BitmapImage DeviceImage => _deviceImage;

        public ObservableCollection<LicenseDisplayItem> LicenseList { get; }

        public IDevice Device { get; }

        public IRscLicenseHandlingFunction LicenseHandlingFunction { get; }

        /// <summary>
        /// One row of LicenseList. The activation step reads IsSelected together with
        /// LicenseStatus.IsActivated to choose which licenses to process and to judge success.
        /// </summary>
        public class LicenseDisplayItem
        {
            // Selected / active in Gui
            public bool IsSelected { get; set; }

            public RscLicenseStatus LicenseStatus { get; set; }

            public string ContainerId { get; set; }
        }

        #region IDisposable

        /// <summary>
        /// Set only after the disconnect attempt, so any later call to Dispose returns without
        /// calling DisconnectAsync again.
        /// </summary>
        private bool _disposed;

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            try
            {
                // The catch swallows anything the call throws, so Dispose does not throw and still
                // marks the context disposed.
                LicenseHandlingFunction?.DisconnectAsync(CancellationToken.None);
            }
            catch
            {
                // ignored
            }

            _disposed = true;
        }

        #endregion IDisposable

        #region Bindable props

        private string _ticketId;
        public string TicketId
        {
            get { return _ticketId; }
            set
            {
                if (_ticketId != value)
                {
                    _ticketId = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The credentials are stored as SecureString. The string property converts the value on
        /// every get and on every set comparison.
        /// </summary>
        private SecureString _userName;

        public string UserName
        {
            get { return _userName.ConvertToUnsecureString(); }
            set
            {
                // The new plain text is compared with the stored value. Only on a change is the
                // old SecureString disposed and replaced, and PropertyChanged raised; the same
                // pattern is used for Password.
                if (_userName.ConvertToUnsecureString() != value)
                {
                    // Dispose previous value to prevent SecureString leaks
                    _userName?.Dispose();

                    _userName = value.ConvertToSecureString();
                    OnPropertyChanged();
                }
            }
        }

        private SecureString _password;

        public string Password
        {
            get { return _password.ConvertToUnsecureString(); }
            set
            {
                if (_password.ConvertToUnsecureString() != value)
                {
                    // Dispose previous value to prevent SecureString leaks
                    _password?.Dispose();

                    _password = value.ConvertToSecureString();
                    OnPropertyChanged();
                }
            }
        }


        private bool _isConnected;

        public bool IsConnected
        {
            get { return _isConnected; }
            set { if (_isConnected != value) { _isConnected = value; OnPropertyChanged(); } }
        }

        /// <summary>
        /// The activation step sets this to false on entry, so the license list cannot be changed
        /// while activation runs.
        /// </summary>
        private bool _isSelectable;

        public bool IsSelectable
        {
            get { return _isSelectable; }
            set { if (_isSelectable != value) { _isSelectable = value; OnPropertyChanged(); } }
        }
        #endregion Bindable props
    }
}
