/*
 * Holds the bindable state for downloading an app and transferring it to a device, wrapping an
 * AppModel and a target Device. App metadata properties read straight from AppModel, so replacing
 * it raises change notifications for each of them. Device busy state follows the device's
 * JobIdChanged event, and the subscription moves when Device is replaced. Setting
 * AppDownloadStatus drives the action text, progress text and cancel flags, and ConcludeDownload
 * resets them. Subclasses override PropagateToScanListEntry to mirror text and progress changes
 * elsewhere.
 */
using System;
using System.Web;
using System.Windows;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core
{
    public class AppDownloadHelperBase : BindableBase, IComparable<AppDownloadHelperBase>
    {
        protected string _progressValue;
        private bool _errorOccurred;
        private string _errorText;
        protected string _actionText;
        private bool _isCancelable;
        private bool _canExecuteCancel;

        private AppDownloadStatus _appDownloadStatus;
        private AppModel _appModel;
        private Device _device;
        private Device _rootDevice;
        private bool? _appIsCompatible;
        private Guid _jobId;

        public AppDownloadHelperBase(AppModel appModel, Device device)
        {
            _appModel = appModel;
            _device = device;
            // RootDevice is the top of the device's hierarchy and is recomputed whenever Device
            // changes.
            _rootDevice = device?.GetRoot();

            // A new helper starts as not cancelable, but with the cancel command enabled.
            CanExecuteCancel = true;
            IsCancelable = false;
            
            _device.JobIdChanged += OnDeviceJobIdChanged;
        }

        public Device RootDevice
        {
            get { return _rootDevice; }
            private set { SetProperty(ref _rootDevice, value); }
        }

        public Device Device
        {
            get { return _device; }
            protected set
            {
                var oldDevice = _device;
                // On an actual change only: the handler moves from the old device to the new one,
                // and compatibility is reset to unknown because it was determined for the previous
                // device.
                if (SetProperty(ref _device, value))
                {
                    if (oldDevice != null)
                        oldDevice.JobIdChanged -= OnDeviceJobIdChanged;
                    if (value != null)
                    {
                        value.JobIdChanged += OnDeviceJobIdChanged;
                        OnPropertyChanged(nameof(IsDeviceBusy));
                    }
                    AppIsCompatible = null;
                    RootDevice = Device?.GetRoot();
                }
            }
        }

        public AppModel AppModel
        {
            get { return _appModel; }
            set
            {
                if (SetProperty(ref _appModel, value))
                {
                    // Compatibility is reset and every metadata property reading AppModel is
                    // re-notified, so bound views refresh together.
                    AppIsCompatible = null;
                    OnPropertyChanged(nameof(SubTitle));
                    OnPropertyChanged(nameof(Description));
                    OnPropertyChanged(nameof(ReleaseNotes));
                    OnPropertyChanged(nameof(Name));
                    OnPropertyChanged(nameof(Version));
                    OnPropertyChanged(nameof(Date));
                    OnPropertyChanged(nameof(IsLocalOnly));
                    OnPropertyChanged(nameof(IsRemoteOnly));
                    OnPropertyChanged(nameof(IsRemoteAndLocal));
                }
            }
        }

        public bool? AppIsCompatible
        {
            get { return _appIsCompatible; }
            set { SetProperty(ref _appIsCompatible, value); }
        }

        public string SubTitle
        {
            get { return AppModel.CurrentUILocalization.SubTitle; }
        }

        public string Description
        {
            // Stored text is HTML-encoded; e.g. "&amp;" is shown as "&".
            get { return HttpUtility.HtmlDecode(AppModel.CurrentUILocalization.Description); }
        }

        public string ReleaseNotes
        {
            get { return HttpUtility.HtmlDecode(AppModel.CurrentUILocalization.ReleaseNotes); }
        }

        public string Name
        {
            get { return AppModel.Name; }
        }

        public string Version
        {
            get { return AppModel.Version; }
        }

        public DateTime Date
        {
            get { return AppModel.DateTime; }
        }

        public bool IsLocalOnly
        {

            // Equals needs exactly the Local flag, while IsRemoteAndLocal needs both bits set. So
            // Local|Remote gives IsLocalOnly false and IsRemoteAndLocal true.
            get { return AppModel.DocumentLocation.Equals(ItemLocationType.Local); }
        }

        public bool IsRemoteOnly
        {
            get { return AppModel.DocumentLocation.Equals(ItemLocationType.Remote); }
        }

        public bool IsRemoteAndLocal
        {

            get { return AppModel.DocumentLocation.HasFlag(ItemLocationType.Local | ItemLocationType.Remote); }
        }
        
        public AppDownloadStatus AppDownloadStatus
        {
            get { return _appDownloadStatus; }
            set
            {
                if (SetProperty(ref _appDownloadStatus, value))
                {
                    // TransferPending blanks the progress and makes the download cancelable, and
                    // Transferring then disables the cancel command. Downloading and
                    // DownloadPending change only the action text. None leaves the texts as they
                    // are.
                    switch (_appDownloadStatus)
                    {
                        case AppDownloadStatus.Downloading:
                            ActionText = Resources.SuiteCore_AppDownloading;
                            break;

                        case AppDownloadStatus.DownloadPending:
                            ActionText = Resources.SuiteCore_AppDownloadPending;
                            break;

                        case AppDownloadStatus.TransferPending:
                            ActionText = Resources.SuiteCore_AppTransferPending;
                            ProgressValue = " ";
                            IsCancelable = true;
                            break;

                        case AppDownloadStatus.Transferring:
                            ActionText = string.Format(Resources.SuiteCore_AppTransferring, AppModel.Name);
                            CanExecuteCancel = false;
                            break;
                    }

                    OnPropertyChanged(nameof(IsDownloadingOrTransferring));
                    OnPropertyChanged(nameof(IsLocalOnly));
                    OnPropertyChanged(nameof(IsRemoteOnly));
                    OnPropertyChanged(nameof(IsRemoteAndLocal));
                }
            }
        }

        public bool IsDownloadingOrTransferring
        {
            // Any status other than None counts as active.
            get { return AppDownloadStatus != AppDownloadStatus.None; }
        }

        public bool IsDeviceBusy
        {
            // The device counts as busy whenever it carries a non-empty job id.
            get { return _device.JobId != Guid.Empty; }
        }

        public bool ErrorOccurred
        {
            get { return _errorOccurred; }
            set
            {
                // Same-value assignments are skipped, so no notification is raised.
                if (value == _errorOccurred)
                    return;
                _errorOccurred = value;
                OnPropertyChanged(nameof(ErrorOccurred));
            }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                if (value == _errorText)
                    return;
                _errorText = value;
                OnPropertyChanged(nameof(ErrorText));
            }
        }

        public string ActionText
        {
            get { return _actionText; }
            private set
            {
                if (value == _actionText)
                    return;
                _actionText = value;
                // Subclass propagation runs before the change notification, in both this setter
                // and ProgressValue.
                PropagateToScanListEntry();
                OnPropertyChanged(nameof(ActionText));
            }
        }

        public string ProgressValue
        {
            get { return _progressValue; }
            set
            {
                if (value == _progressValue)
                    return;
                _progressValue = value;
                PropagateToScanListEntry();
                OnPropertyChanged(nameof(ProgressValue));
            }
        }

        public bool IsCancelable
        {
            get { return _isCancelable; }
            protected set { SetProperty(ref _isCancelable, value); }
        }

        public bool CanExecuteCancel
        {
            get { return _canExecuteCancel; }
            protected set { SetProperty(ref _canExecuteCancel, value); }
        }

        public Guid JobId
        {
            get { return _jobId; }
            set
            {
                SetProperty(ref _jobId, value);
                // The job id is written through to the device even when unchanged, which keeps the
                // two in step.
                Device.JobId = value;
            }
        }

        /// <summary>
        /// A non-delayed conclusion resets the status to None and blanks both texts. A delayed one
        /// keeps the status and shows the error text if present. Example: delayed, not canceled,
        /// errorText "Timeout" leaves ActionText "Timeout". Canceled always blanks the text. The
        /// backing fields are written directly, so PropagateToScanListEntry is not called here.
        /// </summary>
        public virtual void ConcludeDownload(string errorText, bool canceled, bool delayedConclusion = false)
        {
            if (!delayedConclusion)
            {
                AppDownloadStatus = AppDownloadStatus.None;
            }

            _progressValue = " ";
            _actionText = canceled || !delayedConclusion ? " " : !string.IsNullOrWhiteSpace(errorText) ? errorText : " ";

            OnPropertyChanged(nameof(ActionText));
            OnPropertyChanged(nameof(ProgressValue));

            // Clearing JobId also clears the device's job id, and both cancel flags return to
            // their initial values.
            JobId = Guid.Empty;
            IsCancelable = false;
            CanExecuteCancel = true;
        }
        
        protected virtual void PropagateToScanListEntry()
        {
        }

        private void OnDeviceJobIdChanged(object sender, EventArgs args)
        {
            OnPropertyChanged(nameof(IsDeviceBusy));
        }

        public int CompareTo(AppDownloadHelperBase other)
        {
            // Ordering is fully delegated to the AppModel comparison.
            return AppModel.CompareTo(other.AppModel);
        }
    }
}
