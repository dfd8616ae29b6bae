/*
 * Drives a popup that hosts a catalog inside the topology designer and tracks its position, header
 * and open state for binding. Setting IsPopupOpen to true records a telemetry event. Through the
 * property-change override it also sends the popup's Left and Top to the parent designer's
 * mediator as the import target point, and it resets the catalog. Closing asks the mediator to
 * restore focus, so Left and Top should be set before the popup opens. The catalog can close the
 * popup itself through a callback routed to CloseCommand, and disposing the popup disposes the
 * catalog.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.ViewModels.Catalog;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public class CatalogPopupViewModel : BindableBase, IDisposable
    {
        private readonly SystemInstances _systemInstances;
        private readonly TopologyDesignerViewModel _parent;

        public CatalogPopupViewModel(SystemInstances systemInstances,
                                     TopologyDesignerViewModel parent,
                                     string header,
                                     Func<CatalogViewModel, ICatalogViewModelBehavior> createCatalogBehavior)
        {
            _systemInstances = systemInstances;
            _parent = parent;
            Header = header;
            // Closing only flips IsPopupOpen; the mediator message follows from the
            // OnPropertyChanged override, not from this command.
            CloseCommand = new RelayCommand(o => IsPopupOpen = false);
            // The catalog's close callback goes through CloseCommand, so a close from inside the
            // catalog takes the same path as the close button.
            CatalogViewModel = new CatalogViewModel("PopupCatalog", systemInstances, createCatalogBehavior, () => CloseCommand.Execute(null));
        }

        public ICommand CloseCommand { get; }

        public CatalogViewModel CatalogViewModel { get; }

        private double _top;

        public double Top
        {
            get { return _top; }
            set { SetProperty(ref _top, value); }
        }

        private double _left;

        public double Left
        {
            get { return _left; }
            set { SetProperty(ref _left, value); }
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
                // A new position also raises change for IsPopupInverted and
                // PopupPointerDisplacement, because both are computed from it and have no setters
                // of their own.
                if (_popupRelativePosition == value)
                    return;

                _popupRelativePosition = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsPopupInverted));
                OnPropertyChanged(nameof(PopupPointerDisplacement));
            }
        }

        private double _height;

        public double Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (_height == value)
                    return;

                _height = value;
                OnPropertyChanged();
                // PopupPointerDisplacement is raised again because its clamp depends on Height.
                OnPropertyChanged(nameof(PopupPointerDisplacement));
            }
        }

        /// <summary>
        /// True whenever the relative X is negative; for example, -20 gives true and 0 gives false.
        /// </summary>
        public bool IsPopupInverted => PopupRelativePosition.X < 0;

        /// <summary>
        /// The top margin is 6 minus the relative Y, clamped to at most Height minus 48 and at
        /// least 0. With Y = -30 and Height = 200 it is 36. With Y = 10 it is 0. With Y = -300 it
        /// caps at 152. Any Height below 48 gives 0.
        /// </summary>
        public Thickness PopupPointerDisplacement => new Thickness(0, Math.Max(Math.Min(6 - PopupRelativePosition.Y, Height - 48), 0), 0, 0);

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

                _isPopupOpen = value;

                if (_isPopupOpen)
                {
                    // Telemetry fires only on the change to open; setting the same value returns
                    // early above, so repeated opens are not counted.
                    _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspacePopupAddDeviceOpen);
                }

                OnPropertyChanged();
            }
        }

        public void Reset()
        {
            CatalogViewModel.Reset(false);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only IsPopupOpen changes send mediator messages, and the name comparison is ordinal
            // and case-sensitive.
            if (string.Equals(propertyName, nameof(IsPopupOpen)))
            {
                if (IsPopupOpen)
                {
                    // If the parent or its mediator is null, no message is sent, but the catalog
                    // is still reset.
                    _parent?.Mediator?.NotifyColleagues("SetImportTargetPoint", new Point(Left, Top));
                    CatalogViewModel.Reset(false);
                }
                else
                {
                    _parent?.Mediator?.NotifyColleagues("ReFocusMessage", true);
                }
            }
        }

        #region Disposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [SuppressMessage(category: "Microsoft.Design", checkId: "CA1063: ImplementIDisposableCorrectly",
            Justification = "Disposable Type too complex")]
        protected virtual void Dispose(bool disposing)
        {
            // Only the catalog is released, and the disposing flag is not consulted.
            CatalogViewModel?.Dispose();
        }

        #endregion
    }
}
