/*
 * Wraps one DocumentInfo as a firmware entry for the view, passing its fields through and deriving
 * three flags from its location. Visibility is a bindable flag that CloseCommand clears, and each
 * setter raises PropertyChanged only when the value changes.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.Theme.Infrastructure;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    public class FirmwareItemViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        public FirmwareItemViewModel()
        {
            // Closing only hides the entry by setting IsVisible to false.
            CloseCommand = new RelayCommand(o => IsVisible = false);
        }

        /// <summary>
        /// Info is only assigned here, so the Info-based properties need this constructor rather
        /// than the parameterless one.
        /// </summary>
        public FirmwareItemViewModel(DocumentInfo info) : this()
        {
            Info = info;
            DocumentLocation = info.DocumentInfoLocation;
        }

        public DocumentInfo Info { get; }

        /// <summary>
        /// The description is shown as release notes without any HTML decoding.
        /// </summary>
        public string ReleaseNotes => Info.Description;

        public string Title => Info.Name;

        public string Name => Info.Name;

        public string Version => Info.Version;

        public DateTime Date => Info.DateTime;

        public ItemLocationType DocumentLocation
        {
            get => _documentLocation;
            set
            {
                if (value == _documentLocation)
                {
                    return;
                }

                _documentLocation = value;
                OnPropertyChanged(nameof(IsLocalOnly));
                OnPropertyChanged(nameof(IsRemoteOnly));
                OnPropertyChanged(nameof(IsRemoteAndLocal));
            }
        }

        /// <summary>
        /// Each flag matches exactly one location value, so at most one of the three is true.
        /// </summary>
        public bool IsLocalOnly => DocumentLocation == ItemLocationType.LocalOnly;

        public bool IsRemoteOnly => DocumentLocation == ItemLocationType.RemoteOnly;

        public bool IsRemoteAndLocal => DocumentLocation == ItemLocationType.BothSame;

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                if (value == _isVisible)
                {
                    return;
                }

                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public ICommand CloseCommand { get; set; }
        private ItemLocationType _documentLocation;
        private bool _isVisible;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
