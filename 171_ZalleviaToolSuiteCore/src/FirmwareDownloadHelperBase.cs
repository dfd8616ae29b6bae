/*
 * Backs the view of one firmware package for one device during download and transfer, raising
 * property-change notifications for the UI. The firmware model supplies the displayed text and
 * location flags, and the device supplies the busy state through its job id.
 * FirmwareDownloadStatus drives ActionText, ProgressValue and the cancel flags as a job moves
 * through its pending, downloading and transferring states. ConcludeDownload returns those values
 * to their idle state and clears the job id. Derived types can react to text and progress changes
 * by overriding PropagateToScanListEntry.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.Model;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;
using System;
using System.Web;

namespace Zallevia.ToolSuite.Core
{
    public class FirmwareDownloadHelperBase : BindableBase, IComparable<FirmwareDownloadHelperBase>
    {
        protected string _progressValue;
        private   bool   _errorOccurred;
        private   string _errorText;
        protected string _actionText;
        private   bool   _isCancelable;
        private   bool   _canExecuteCancel;

        private FirmwareDownloadStatus _firmwareDownloadStatus;

        private FirmwareModel _firmwareModel;
        private Device        _device;
        private Device        _rootDevice;

        private bool? _firmwareIsCompatible;

        private Guid _jobId;

        /// <summary>
        /// Fields are assigned directly, so no notifications fire here and FirmwareIsCompatible
        /// starts as null. Cancel starts enabled but not offered. The device must be non-null,
        /// because its JobIdChanged event is subscribed without a check.
        /// </summary>
        public FirmwareDownloadHelperBase(FirmwareModel firmwareModel, Device device)
        {
            _firmwareModel = firmwareModel;
            _device         = device;
            _rootDevice     = device?.GetRoot();

            CanExecuteCancel = true;
            IsCancelable     = false;

            _device.JobIdChanged += OnDeviceJobIdChanged;
        }

        /// <summary>
        /// IsDeviceBusy is computed from the device's job id, so it is announced whenever that id
        /// changes.
        /// </summary>
        private void OnDeviceJobIdChanged(object sender, EventArgs args)
        {
            OnPropertyChanged("IsDeviceBusy");
        }

        public Device RootDevice
        {
            get => _rootDevice;
            private set => SetProperty(ref _rootDevice, value);
        }

        public Device Device
        {
            get
            {
                return _device;
            }
            protected set
            {
                // The old device is captured before SetProperty overwrites the field so its
                // handler can be detached. Without this, the old device would keep raising
                // IsDeviceBusy updates for this helper.
                var oldDevice = _device;
                if (SetProperty(ref _device, value))
                {
                    if (oldDevice != null)
                    {
                        oldDevice.JobIdChanged -= OnDeviceJobIdChanged;
                    }
                    if (_device != null)
                    {
                        _device.JobIdChanged += OnDeviceJobIdChanged;
                    }
                    // A compatibility result belongs to one device and firmware pair, so changing
                    // either the device or the model resets it to null.
                    FirmwareIsCompatible = null;
                    RootDevice           = Device?.GetRoot();
                }
            }
        }

        public FirmwareModel FirmwareModel
        {
            get
            {
                return _firmwareModel;
            }
            set
            {
                // Every listed property is read from the model, so each one is announced when the
                // model instance changes.
                if (SetProperty(ref _firmwareModel, value))
                {
                    FirmwareIsCompatible = null;
                    OnPropertyChanged("SubTitle");
                    OnPropertyChanged("Description");
                    OnPropertyChanged("ReleaseNotes");
                    OnPropertyChanged("Name");
                    OnPropertyChanged("Version");
                    OnPropertyChanged("Date");
                    OnPropertyChanged("IsLocalOnly");
                    OnPropertyChanged("IsRemoteOnly");
                    OnPropertyChanged("IsRemoteAndLocal");
                }
            }
        }

        public bool? FirmwareIsCompatible
        {
            get
            {
                return _firmwareIsCompatible;
            }
            set
            {
                SetProperty(ref _firmwareIsCompatible , value);
            }
        }

        public string SubTitle => FirmwareModel.CurrentUILocalization.SubTitle;

        public string Description => HttpUtility.HtmlDecode(FirmwareModel.CurrentUILocalization.Description);

        public string ReleaseNotes => HttpUtility.HtmlDecode(FirmwareModel.CurrentUILocalization.ReleaseNotes);

        public string Name => FirmwareModel.Name;

        public string Version => FirmwareModel.Version;

        public DateTime Date => FirmwareModel.DateTime;

        /// <summary>
        /// DocumentLocation is tested as flags. The two "only" checks need an exact match, while
        /// IsRemoteAndLocal needs both bits. For Remote combined with Local, the first two are
        /// false and the third is true.
        /// </summary>
        public bool IsLocalOnly => FirmwareModel.DocumentLocation == ItemLocationType.Local;

        public bool IsRemoteOnly => FirmwareModel.DocumentLocation == ItemLocationType.Remote;

        public bool IsRemoteAndLocal => FirmwareModel.DocumentLocation.HasFlag(ItemLocationType.Remote) && FirmwareModel.DocumentLocation.HasFlag(ItemLocationType.Local);

        public FirmwareDownloadStatus FirmwareDownloadStatus
        {
            get => _firmwareDownloadStatus;

            set
            {
                // An unchanged status returns here, so ActionText and the notifications below
                // change only on real transitions.
                if (!SetProperty(ref _firmwareDownloadStatus, value))
                {
                    return;
                }

                switch (_firmwareDownloadStatus)
                {
                    case FirmwareDownloadStatus.Downloading:
                        ActionText = Resources.SuiteCore_FirmwareDownloading;
                        break;
                    case FirmwareDownloadStatus.DownloadPending:
                        ActionText = Resources.SuiteCore_FirmwareDownloadPending;
                        break;
                    // Entering TransferPending blanks the progress text and is the only case that
                    // makes cancelling available.
                    case FirmwareDownloadStatus.TransferPending:
                        ActionText       = Resources.SuiteCore_FirmwareTransferPending;
                        ProgressValue    = " ";
                        IsCancelable     = true;
                        break;
                    // Once transferring starts, the cancel command is disabled; ConcludeDownload
                    // re-enables it.
                    case FirmwareDownloadStatus.Transferring:
                        ActionText       = string.Format(Resources.SuiteCore_FirmwareTransferring, FirmwareModel.Version);
                        CanExecuteCancel = false;
                        break;
                    // None leaves text and progress as they are; ConcludeDownload resets them
                    // itself.
                    case FirmwareDownloadStatus.None:
                    default:
                        break;
                }
                OnPropertyChanged("IsDownloadingOrTransferring");
                OnPropertyChanged("IsLocalOnly");
                OnPropertyChanged("IsRemoteOnly");
                OnPropertyChanged("IsRemoteAndLocal");
            }
        }

        /// <summary>
        /// True for every status other than None, so the pending states count as active.
        /// </summary>
        public bool IsDownloadingOrTransferring => FirmwareDownloadStatus != FirmwareDownloadStatus.None;

        /// <summary>
        /// The device counts as busy while it holds any non-empty job id; the JobId setter writes
        /// it and ConcludeDownload clears it.
        /// </summary>
        public bool IsDeviceBusy => _device.JobId != Guid.Empty;

        public bool ErrorOccurred
        {
            get
            {
                return _errorOccurred;
            }
            set
            {
                if (value == _errorOccurred)
                {
                    return;
                }

                _errorOccurred = value;
                OnPropertyChanged();
            }
        }

        public string ErrorText
        {
            get
            {
                return _errorText;
            }
            set
            {
                if (value == _errorText)
                {
                    return;
                }

                _errorText = value;
                OnPropertyChanged();
            }
        }

        public string ActionText
        {
            get
            {
                return _actionText;
            }
            private set
            {
                if (value == _actionText)
                {
                    return;
                }

                // The field is set before PropagateToScanListEntry runs, so an override reads the
                // new value through the property.
                _actionText = value;
                PropagateToScanListEntry();
                OnPropertyChanged();
            }
        }

        public string ProgressValue
        {
            get
            {
                return _progressValue;
            }
            set
            {
                if (value == _progressValue)
                {
                    return;
                }

                _progressValue = value;
                PropagateToScanListEntry();
                OnPropertyChanged();
            }
        }

        public bool IsCancelable
        {
            get
            {
                return _isCancelable;
            }
            protected set
            {
                SetProperty(ref _isCancelable, value);
            }
        }

        public bool CanExecuteCancel
        {
            get
            {
                return _canExecuteCancel;
            }
            protected set
            {
                SetProperty(ref _canExecuteCancel, value);
            }
        }

        public Guid JobId
        {
            get
            {
                return _jobId;
            }
            set
            {
                // The value is written to the device even when it is unchanged, which keeps the
                // device's job id, the value IsDeviceBusy reads, in step with this helper.
                SetProperty(ref _jobId, value);
                Device.JobId = value;
            }
        }

        /// <summary>
        /// Unless delayedConclusion is set, the status goes back to None first. The text fields are
        /// written directly and then announced, so PropagateToScanListEntry is not called for this
        /// reset. A canceled or non-delayed conclusion gives " ". Otherwise the text is errorText
        /// when it is non-blank, else " ". For example, ("Timeout", false, true) leaves ActionText
        /// as "Timeout" with the status unchanged, while ("Timeout", false, false) gives " ".
        /// </summary>
        public virtual void ConcludeDownload(string errorText, bool canceled, bool delayedConclusion = false)
        {
            if (!delayedConclusion)
            {
                FirmwareDownloadStatus = FirmwareDownloadStatus.None;
            }

            _progressValue = " ";
            _actionText = canceled || !delayedConclusion
                             ? " "
                             : !string.IsNullOrWhiteSpace(errorText) ? errorText : " ";
            OnPropertyChanged("ActionText");
            OnPropertyChanged("ProgressValue");
            // Clearing the job id marks the device as no longer busy, and the cancel flags return
            // to their constructor values.
            JobId = Guid.Empty;
            IsCancelable = false;
            CanExecuteCancel = true;
        }

        /// <summary>
        /// No-op hook called from the ActionText and ProgressValue setters after the field changes;
        /// derived types override it to act on the new values.
        /// </summary>
        protected virtual void PropagateToScanListEntry() { }

        /// <summary>
        /// Ordering follows FirmwareModel's own comparison; a null other throws because its model
        /// is read without a check.
        /// </summary>
        public int CompareTo(FirmwareDownloadHelperBase other)
        {
            return FirmwareModel.CompareTo(other.FirmwareModel);
        }
    }
}
