/*
 * A view model for an empty slot in a topology designer where components are added. It holds
 * popup, zoom and scroll state for the view and raises change notices for the values derived from
 * that state. It does not change the topology itself: selection clearing, paste and placement are
 * sent as mediator messages for other parts to handle. The first time the slot is fixed in place,
 * it reports its position and resets the catalog it owns.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Zallevia.SuiteFundamentals.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.Core.Clipboard;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    /// <summary>
    /// Slot to add components via drag/drop to the topology.
    /// </summary>
    public class FreeSlotViewModel : FreeSlotViewModelBase
    {
        private Point _popupRelativePosition;
        private double _popupHeight;
        private double _zoom;
        private string _header;
        private SystemInstances _systemInstances;
        private ToolSuiteClipboardService _clipboardService;
        private double _verticalViewOffset;
        private double _horizontalViewOffset;

        public FreeSlotViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            // InternalClipboardManager keeps its data and format in static fields, so every slot's
            // service sees the same clipboard contents even though each slot makes its own
            // manager.
            _clipboardService = new ToolSuiteClipboardService(new InternalClipboardManager());

            Width = Height = 100;
            Header = Properties.Resources.Suite_HeaderAddDevice;
            CloseCommand = new SimpleCommand(o => { IsCatalogPopupOpen = false; });
            OpenContextMenuCommand = new SimpleCommand(source => {
                // Other selections are cleared before the context menu opens, so the menu applies
                // to this slot alone.
                _systemInstances.Mediator.NotifyColleagues(TopologyDesignerCommand.ClearSelection.ToString(), this);
                IsContextMenuOpen = true;
            });
            ClearSelectionCommand = new SimpleCommand(source => {
                _systemInstances.Mediator.NotifyColleagues(TopologyDesignerCommand.ClearSelection.ToString(), this);
            });

            // The first delegate decides whether paste is offered. It is offered only when the
            // clipboard holds component graph data with exactly one component, so two components
            // or none disable it.
            PasteCommand = new SimpleCommand(o => {
                if (_clipboardService.ContainsData<ComponentGraphData>() == false)
                    return false;
                var clipboardData = _clipboardService.PasteFromClipboard<ComponentGraphData>();
                if (clipboardData.ComponentData.Count != 1)
                    return false;
                return true;
            }, o => {
                // Pasting is not done here. The mediator message with this slot as sender lets
                // another handler insert the component.
                _systemInstances.Mediator.NotifyColleagues(TopologyDesignerCommand.PasteTopologyComponent.ToString(), this);
            });
            CatalogViewModel = new CatalogViewModel(systemInstances, () => CloseCommand.Execute(null));
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Opening the catalog popup clears any selection. Closing it does not, because the
            // popup must also now be open. The name match ignores case.
            if (string.Equals(e.PropertyName, nameof(IsCatalogPopupOpen), StringComparison.InvariantCultureIgnoreCase) && IsCatalogPopupOpen)
                _systemInstances.Mediator.NotifyColleagues(TopologyDesignerCommand.ClearSelection.ToString(), this);
        }

        public ICommand CloseCommand { get; }
        public ICommand PasteCommand { get; }
        public ICommand OpenContextMenuCommand { get; }
        public ICommand ClearSelectionCommand { get; }
        public CatalogViewModel CatalogViewModel { get; }

        public string Header
        {
            get { return _header; }
            set
            {
                if (_header == value)
                    return;
                _header = value;
                NotifyChanged(nameof(Header));
            }
        }

        /// <summary>
        /// Changing the position also raises notices for the two derived properties that read it.
        /// </summary>
        public Point PopupRelativePosition
        {
            get { return _popupRelativePosition; }
            set
            {
                if (_popupRelativePosition == value)
                    return;
                _popupRelativePosition = value;
                NotifyChanged(nameof(PopupRelativePosition));
                NotifyChanged(nameof(IsPopupInverted));
                NotifyChanged(nameof(PopupPointerDisplacement));
            }
        }

        public double PopupHeight
        {
            get { return _popupHeight; }
            set
            {
                // Height feeds only the pointer displacement, so that is the one extra notice
                // raised.
                if (_popupHeight == value)
                    return;
                _popupHeight = value;
                NotifyChanged(nameof(PopupHeight));
                NotifyChanged(nameof(PopupPointerDisplacement));
            }
        }

        public double Zoom
        {
            get { return _zoom; }
            set
            {
                // Zoom feeds InvertedZoom and the pointer displacement, so both are notified as
                // well.
                if (_zoom == value)
                    return;
                _zoom = value;
                NotifyChanged(nameof(Zoom));
                NotifyChanged(nameof(InvertedZoom));
                NotifyChanged(nameof(PopupPointerDisplacement));
            }
        }

        public double VerticalViewOffset
        {
            get { return _verticalViewOffset; }
            set
            {
                if (_verticalViewOffset == value)
                    return;
                _verticalViewOffset = value;
                NotifyChanged(nameof(VerticalViewOffset));
            }
        }

        public double HorizontalViewOffset
        {
            get { return _horizontalViewOffset; }
            set
            {
                if (_horizontalViewOffset == value)
                    return;
                _horizontalViewOffset = value;
                NotifyChanged(nameof(HorizontalViewOffset));
            }
        }

        /// <summary>
        /// Uses double division. For example, Zoom 2 gives 0.5.
        /// </summary>
        public double InvertedZoom => 1 / Zoom;
        /// <summary>
        /// The popup counts as inverted whenever its relative X is negative.
        /// </summary>
        public bool IsPopupInverted => PopupRelativePosition.X < 0;
        /// <summary>
        /// The top margin is 50 × Zoom − 9 − Y, clamped between 0 and PopupHeight − 18. For
        /// example, Zoom 1, Y 20 and height 200 give min(21, 182) = 21. With Y 60 the result is
        /// −19, which becomes 0. Any height of 18 or less forces 0.
        /// </summary>
        public Thickness PopupPointerDisplacement =>
            new Thickness(0, Math.Max(Math.Min((50 * Zoom) - 9 - PopupRelativePosition.Y, PopupHeight - 18), 0), 0, 0);

        public override void NotifyChanged(params string[] propertyNames)
        {
            base.NotifyChanged(propertyNames);

            // Acts only when PositionFixed is among the notified names. If Parent is null, no
            // message is sent, but the catalog is still reset.
            if (propertyNames.Contains(nameof(PositionFixed)))
            {
                // handle selection changed of toplevel device
                if (PositionFixed)
                {
                    // let system know where our free slot is
                    (Parent?.Mediator)?.NotifyColleagues(TopologyDesignerCommand.SetImportTargetPoint.ToString(), new Point(Left, Top));

                    // Reset our catalog view model, so that we always work on a catalog that holds a shared list,
                    // in which we can safely fiter and select elements.
                    // It is allowed to re-use it, because there is only one context control trough-out the whole tree at a time.
                    CatalogViewModel.Reset(false);
                }
                else
                    (Parent?.Mediator)?.NotifyColleagues(TopologyDesignerCommand.ReFocusMessage.ToString(), true);
            }
        }

        /// <summary>
        /// Setting Zoom to 1 goes through the setter, so the derived properties are notified unless
        /// Zoom was already 1.
        /// </summary>
        public void Reset()
        {
            CatalogViewModel.Reset(false);
            Zoom = 1;
        }
    }
}
