/*
 * Holds bindable state for the scan popup in the topology editor: its header, the hosted scan
 * sidebar view model, relative position, open flag, stay-open flag and zoom. A request to close is
 * refused while any attached context menu is open, so a menu opened from inside the popup does not
 * dismiss it. Zoom is exposed together with its reciprocal.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Zallevia.ToolSuite.Properties;
using Zallevia.Suite.Design.AttachedProperties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public class ScanPopupViewModel : BindableBase
    {
        public ScanPopupViewModel()
        {
            Header = Resources.Suite_ScanCaption;
            CloseCommand = new RelayCommand(o =>
            {
                IsPopupOpen = false;
            });
        }

        public ICommand CloseCommand { get; }

        private ScanRightSidebarViewModel _scanViewModel;
        public ScanRightSidebarViewModel ScanViewModel
        {
            get
            {
                return _scanViewModel;
            }
            set
            {
                SetProperty(ref _scanViewModel, value);
            }
        }

        private string _header;

        public string Header
        {
            get { return _header; }
            set { SetProperty(ref _header, value); }
        }

        private Point _popupRelativePosition;

        public Point PopupRelativePosition
        {
            get
            {
                return _popupRelativePosition;
            }
            set
            {
                if (_popupRelativePosition == value)
                    return;

                _popupRelativePosition = value;
                // IsPopupInverted is derived from the position, so both names are raised together.
                OnPropertyChanged(nameof(PopupRelativePosition));
                OnPropertyChanged(nameof(IsPopupInverted));
            }
        }

        public bool IsPopupInverted => PopupRelativePosition.X < 0;

        private bool _isPopupOpen;

        public bool IsPopupOpen
        {
            get
            {
                return _isPopupOpen;
            }
            set
            {
                if (_isPopupOpen == value)
                    return;

                // A close request while a context menu is open is rejected, but change
                // notification is still raised so bound targets reread the value, which is still
                // true.
                if (value == false && AttachedContextMenuProperty.IsAnyContextMenuOpen)
                {
                    OnPropertyChanged(nameof(IsPopupOpen));
                    return;
                }

                _isPopupOpen = value;

                OnPropertyChanged(nameof(IsPopupOpen));
            }
        }

        private bool _popupStaysOpen;
        public bool PopupStaysOpen
        {
            get { return _popupStaysOpen; }
            set { SetProperty(ref _popupStaysOpen, value); }
        }

        private double _zoom;

        public double Zoom
        {
            get
            {
                return _zoom;
            }
            set
            {
                if (_zoom == value)
                    return;

                _zoom = value;

                OnPropertyChanged(nameof(Zoom));
                // InvertedZoom has no backing field, so its change must be raised whenever Zoom
                // changes.
                OnPropertyChanged(nameof(InvertedZoom));
            }
        }

        /// <summary>
        /// Zoom 2 gives 0.5; at the unset default of 0, the double division yields positive
        /// infinity instead of throwing.
        /// </summary>
        public double InvertedZoom => 1 / Zoom;
    }
}
