/*
 * Keeps the bindable state of a catalog popup in the topology designer: its size, position,
 * header, open flags and the geometry for its pointer. Setting IsCatalogPopupOpen to true tracks a
 * telemetry event and, through the OnPropertyChanged override, asks the SystemInstances mediator
 * to clear the selection. Either open flag then raises PositionFixed. While it is true, the parent
 * mediator gets the Left/Top point as the import target and the catalog is reset; once both flags
 * are false, the parent is asked to refocus. The embedded CatalogViewModel closes the popup
 * through CloseCommand.
 */
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.TelemetryCollection;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using System.Windows;
using System.Windows.Input;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class CatalogPopupViewModel : SelectableTopologyItemViewModelBase
    {
        /// <summary>
        /// Supplies the telemetry manager used when the popup opens and the mediator that receives
        /// the ClearSelection message.
        /// </summary>
        private readonly SystemInstances _systemInstances;
        private double _width;
        private double _height;
        private double _top;
        private double _left;
        private string _header;
        /// <summary>
        /// Drives IsPopupInverted and PopupPointerDisplacement, so its setter raises change
        /// notifications for both.
        /// </summary>
        private Point _popupRelativePosition;
        private double _popupHeight;
        private double _verticalViewOffset;
        private double _horizontalViewOffset;
        private bool _isContextMenuOpen;
        private bool _isCatalogPopupOpen;

        public CatalogPopupViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            // Starts at 100 by 100; both setters run and notify because the fields begin at 0.
            Width = Height = 100;
            Header = Resources.Suite_HeaderAddDevice;
            CloseCommand = new RelayCommand(o => IsCatalogPopupOpen = false);
            // The catalog gets a callback that runs CloseCommand, so it can close the popup
            // itself; CloseCommand is assigned on the line above, so it already exists when the
            // catalog is built.
            CatalogViewModel = new CatalogViewModel("PopupCatalog", systemInstances, () => CloseCommand.Execute(null));
        }

        public ICommand CloseCommand { get; }

        public CatalogViewModel CatalogViewModel { get; }

        public double Width
        {
            get => _width;
            set
            {
                // object.Equals on doubles treats NaN as equal to NaN, so assigning NaN again
                // raises no notification here, unlike the == checks used by PopupHeight and the
                // offsets.
                if (Equals(_width, value))
                {
                    return;
                }

                _width = value;
                OnPropertyChanged();
            }
        }

        public double Height
        {
            get => _height;
            set
            {
                if (Equals(_height, value))
                {
                    return;
                }

                _height = value;
                OnPropertyChanged();
            }
        }

        public double Top
        {
            get => _top;
            set
            {
                if (Equals(_top, value))
                {
                    return;
                }

                _top = value;
                OnPropertyChanged();
            }
        }

        public double Left
        {
            get => _left;
            set
            {
                if (Equals(_left, value))
                {
                    return;
                }

                _left = value;
                OnPropertyChanged();
            }
        }

        public string Header
        {
            get => _header;
            set
            {
                if (_header == value)
                {
                    return;
                }

                _header = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Relative position of the popup in relation to the parent button
        /// </summary>
        public Point PopupRelativePosition
        {
            get => _popupRelativePosition;
            set
            {
                if (_popupRelativePosition == value)
                {
                    return;
                }

                _popupRelativePosition = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsPopupInverted));
                // For Y = -20 and PopupHeight = 200, the pointer's top margin is max(min(26, 152),
                // 0) = 26; any Y above 6 clamps it to 0.
                OnPropertyChanged(nameof(PopupPointerDisplacement));
            }
        }

        /// <summary>
        /// The height of the popup visual
        /// </summary>
        public double PopupHeight
        {
            get => _popupHeight;
            set
            {
                if (_popupHeight == value)
                {
                    return;
                }

                _popupHeight = value;
                OnPropertyChanged();
                // The height sets the upper bound of the pointer margin: with PopupHeight 30 the
                // bound is -18, so the margin clamps to 0 whatever Y is.
                OnPropertyChanged(nameof(PopupPointerDisplacement));
            }
        }

        /// <summary>
        /// The vertical offset of the view
        /// </summary>
        public double VerticalViewOffset
        {
            get => _verticalViewOffset;
            set
            {
                if (_verticalViewOffset == value)
                {
                    return;
                }

                _verticalViewOffset = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The horizontal offset of the view
        /// </summary>
        public double HorizontalViewOffset
        {
            get => _horizontalViewOffset;
            set
            {
                if (_horizontalViewOffset == value)
                {
                    return;
                }

                _horizontalViewOffset = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True, if the popup should be display horizontally towards right hand side, false if horizontally towards left hand side
        /// </summary>
        public bool IsPopupInverted => PopupRelativePosition.X < 0;

        /// <summary>
        /// The position displacement on the y axis of the popup-pointer
        /// </summary>
        public Thickness PopupPointerDisplacement =>
            new Thickness(0, System.Math.Max(System.Math.Min(6 - PopupRelativePosition.Y, PopupHeight - 48), 0), 0, 0);

        /// <summary>
        /// Should the position of the popup be updated?
        /// </summary>
        public bool PositionFixed => IsCatalogPopupOpen || IsContextMenuOpen;

        /// <summary>
        /// Indicates if the popup is opened or closed.
        /// </summary>
        public bool IsCatalogPopupOpen
        {
            get => _isCatalogPopupOpen;
            set
            {
                if (_isCatalogPopupOpen == value)
                {
                    return;
                }

                // The field is updated before telemetry and notifications, so the handlers in
                // OnPropertyChanged see the new state.
                _isCatalogPopupOpen = value;

                if (_isCatalogPopupOpen)
                {
                    _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspacePopupAddDeviceOpen);
                }

                OnPropertyChanged();
                // PositionFixed depends on both open flags, so it is announced again on every
                // change of either one, even when its own value stays the same, which repeats the
                // messages sent from OnPropertyChanged.
                OnPropertyChanged(nameof(PositionFixed));
            }
        }

        /// <summary>
        /// Flag if the context menu is opened.
        /// </summary>
        public bool IsContextMenuOpen
        {
            get => _isContextMenuOpen;
            set
            {
                if (_isContextMenuOpen == value)
                {
                    return;
                }

                _isContextMenuOpen = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(PositionFixed));
            }
        }

        public override void Dispose()
        {
        }

        public void Reset()
        {
            // This is the same catalog reset that runs whenever PositionFixed is announced as
            // true.
            CatalogViewModel.Reset(false);
        }
        
        /// <summary>
        /// Sends mediator messages as a side effect of notifications, so the order in which setters
        /// raise names decides the order of the messages: when the popup opens, ClearSelection
        /// comes before the PositionFixed handling.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // This name is matched case-insensitively, whereas PositionFixed below needs an exact
            // ordinal match.
            if (string.Equals(propertyName, nameof(IsCatalogPopupOpen), System.StringComparison.InvariantCultureIgnoreCase) &&
                IsCatalogPopupOpen)
            {
                // Goes to the SystemInstances mediator, not the parent's, and passes this view
                // model as its argument.
                _systemInstances.Mediator.NotifyColleagues(nameof(ClearSelection), this);
            }

            if (!string.Equals(propertyName, nameof(PositionFixed)))
            {
                return;
            }

            if (PositionFixed)
            {
                // Freezes the import target at the current Left and Top; with no parent or
                // mediator the message is skipped, but the catalog is still reset.
                Parent?.Mediator?.NotifyColleagues(nameof(SetImportTargetPoint), new Point(Left, Top));
                CatalogViewModel.Reset(false);
            }
            else
            {
                // Once neither the popup nor the context menu is open, the parent is asked to
                // refocus.
                Parent?.Mediator?.NotifyColleagues(nameof(ReFocusMessage), true);
            }
        }
    }
}
