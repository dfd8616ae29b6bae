/*
 * Backs a debug page that shows the overlay pages held by an overlay page manager and offers
 * commands that open overlay pages. The manager is reached through a factory delegate, and setting
 * that delegate, resuming the page or running RefreshCommand re-reads the manager's list into a
 * count and a new collection. PreInitialize has the derived class fill the open-command list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.OverlayPageManagerDebugPage
{
    /// <summary> View Model for Overlay Page Manager debug page </summary>
    [ExcludeFromCodeCoverage]
    public abstract class OverlayPageManagerDebugPageViewModel : PageViewModelBase, INeedOverlayPageManager
    {
        private ObservableCollection<RelayCommand> _overlayPageOpenList;
        private int? _openoverlayPagesCount;
        private Func<IOverlayPageManager > _overlayPageManager;

        /// <summary>
        /// Receives an empty list before it is published, so derived classes only add commands to
        /// it.
        /// </summary>
        protected abstract void InitializeOverlayPageOpenList(IList<RelayCommand> overlayPageOpenList);

        protected OverlayPageManagerDebugPageViewModel()
        {
            RefreshCommand = new RelayCommand(o => Refresh(), null);
        }

        public Func<IOverlayPageManager> OverlayPageManager
        {
            get => _overlayPageManager;
            set
            {
                _overlayPageManager = value;
                OnPropertyChanged(nameof(OverlayPageManager));

                // Refreshes at once so the count and list match the newly supplied manager.
                Refresh();
            }
        }

        protected override void Resume()
        {
            Refresh();
        }

        public int? OpenOverlayPagesCount
        {
            get => _openoverlayPagesCount;
            private set
            {
                _openoverlayPagesCount = value;
                OnPropertyChanged(nameof(OpenOverlayPagesCount));
            }
        }

        public ObservableCollection<RelayCommand> OverlayPageOpenList
        {
            get => _overlayPageOpenList;
            set
            {
                _overlayPageOpenList = value;
                OnPropertyChanged(nameof(OverlayPageOpenList));
            }
        }

        public ObservableCollection<IPluginOverlayPage> OverlayPageList { get; private set; }
        public RelayCommand RefreshCommand { get; }

        private void Refresh()
        {
            // Stays null if the delegate, its result or its list is null; it is not zero in that
            // case.
            OpenOverlayPagesCount = OverlayPageManager?.Invoke()?.OverlayPageList?.Count;
            // Calls the delegate again and falls back to an empty collection, so the bound list is
            // never null.
            OverlayPageList = new ObservableCollection<IPluginOverlayPage>((IEnumerable<IPluginOverlayPage>)(OverlayPageManager?.Invoke()?.OverlayPageList ?? Array.Empty<IPluginOverlayPage>()));
            // Passes an empty name so that listeners reread every property, including
            // OverlayPageList, whose private setter raises no notification.
            OnPropertyChanged(string.Empty);
        }

        protected override void PreInitialize()
        {
            base.PreInitialize();

            var overlayPageOpenList = new ObservableCollection<RelayCommand>();
            InitializeOverlayPageOpenList(overlayPageOpenList);
            // Assigned only after filling, so the binding is notified once, with the complete
            // list.
            OverlayPageOpenList = overlayPageOpenList;
        }
    }
}
