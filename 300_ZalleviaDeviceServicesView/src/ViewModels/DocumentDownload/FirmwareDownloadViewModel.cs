using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    /// <summary>
    /// ViewModel for a DownloadTile, which is about to be downloaded.
    /// </summary>
    public class FirmwareDownloadViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        private string _progressValue;
        private string _actionText;
        private bool _isDownloading;
        private bool _errorOccured;
        private string _errorText;
        private ItemLocationType _documentLocation;

        /// <summary>
        /// CommandName
        /// </summary>
        public string CommandName { get; } =
            Resources.Suite_DeviceServicesView_CommandNameTransferToDevice;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">The parent IFunctionHost for setting a new focus.</param>
        /// <param name="item">The DownloadItemView with document infos.</param>
        /// <param name="downloadAction">The action to perform when Download ist triggered.</param>
        public FirmwareDownloadViewModel(IBreadCrumbViewModel parent, FirmwareItemViewModel item, Action<object> downloadAction)
        {
            Item = item;
            DownloadCommand = new RelayCommand(downloadAction);
            // Item must be non-null with Info set, otherwise this throws; the proxy properties
            // below read Item.Info on every access.
            DocumentLocation = Item.Info.DocumentInfoLocation;
        }

        /// <summary>
        /// The location, the file can be found at.
        /// </summary>
        public ItemLocationType DocumentLocation
        {
            get
            {
                return _documentLocation;
            }
            set
            {
                // When the location equals the default value, nothing is raised, which is fine
                // because the derived flags already reflect it.
                if (value == _documentLocation)
                {
                    return;
                }

                _documentLocation = value;
                // The three Is* flags are computed from DocumentLocation, so they are raised
                // explicitly; the DocumentLocation change itself is not announced.
                OnPropertyChanged(nameof(IsLocalOnly));
                OnPropertyChanged(nameof(IsRemoteOnly));
                OnPropertyChanged(nameof(IsRemoteAndLocal));

            }
        }

        /// <summary>
        /// At most one of these flags is true; any other ItemLocationType value leaves all three
        /// false.
        /// </summary>
        public bool IsLocalOnly => DocumentLocation == ItemLocationType.Local;
        public bool IsRemoteOnly => DocumentLocation == ItemLocationType.Cloud;
        public bool IsRemoteAndLocal => DocumentLocation == ItemLocationType.CloudAndLocal;

        /// <summary>
        /// The Item with document infos.
        /// </summary>
        public FirmwareItemViewModel Item { get; set; }

        /// <summary>
        /// IsDownloading
        /// </summary>
        public bool IsDownloading
        {
            get { return _isDownloading; }
            set
            {
                if (value == _isDownloading)
                {
                    return;
                }
                _isDownloading = value;
                OnPropertyChanged(nameof(IsDownloading));
            }
        }

        /// <summary>
        /// When this is set to true the message box is shown.
        /// </summary>
        public bool ErrorOccured
        {
            get { return _errorOccured; }
            set
            {
                if (value == _errorOccured)
                {
                    return;
                }
                _errorOccured = value;
                OnPropertyChanged(nameof(ErrorOccured));
            }
        }

        /// <summary>
        /// ErrorText
        /// </summary>
        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                if (value == _errorText)
                {
                    return;
                }
                _errorText = value;
                OnPropertyChanged(nameof(ErrorText));
            }
        }

        /// <summary>
        /// The text that is shown in the bottom text box (replaces version number)
        /// </summary>
        public string ActionText
        {
            get { return _actionText; }
            set
            {
                if (value == _actionText)
                {
                    return;
                }
                _actionText = value;
                OnPropertyChanged(nameof(ActionText));
            }
        }

        /// <summary>
        /// The value of the progress bar while downloading.
        /// </summary>
        public string ProgressValue
        {
            get { return _progressValue; }
            set
            {
                if (value == _progressValue)
                {
                    return;
                }
                _progressValue = value;
                OnPropertyChanged(nameof(ProgressValue));
            }
        }
       
        #region DownloadItemViewModel proxy

       /// <summary>
       /// The document name
       /// </summary>
        public string Title => Item.Info.Name;

        /// <summary>
        /// The document SubTitle
        /// </summary>
        public string SubTitle => Item.Info.SubTitle;

        /// <summary>
        /// The document Description
        /// </summary>
        public string Description => HttpUtility.HtmlDecode(Item.Info.Description);

        /// <summary>
        /// The document DateTime (Last modified)
        /// </summary>
        public DateTime Date => Item.Info.DateTime;

        /// <summary>
        /// The document version
        /// </summary>
        public string Version => Item.Info.Version;

        #endregion
        #region Property Changed Notification Events

#pragma warning disable S2376 // Write-only properties should not be used
       /// <summary>
        /// Raised when the value of a property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// OnPropertyChanged
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

#pragma warning restore S2376 // Write-only properties should not be used
        #endregion
        #region IFunctionViewModel

        /// <summary>
        /// IsVisible
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Gets the close command.
        /// </summary>
        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// The command to trigger download.
        /// </summary>
        public ICommand DownloadCommand { get; set; }
        #endregion
    }
}
