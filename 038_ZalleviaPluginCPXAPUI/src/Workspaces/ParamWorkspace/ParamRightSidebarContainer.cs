/*
 * Decides which right-hand sidebars the parameter workspace shows: a watch list created in the
 * constructor and a module catalog created later by InitializeModuleCatalogSidebar.
 * ReevaluateSidebars chooses visibility from whether a device is selected and whether the
 * connection is online. It hides the watch list, catalog and device detail sidebars whenever the
 * attached terminal view model has more than one multi-selected module. Changes to that
 * multi-selection trigger re-evaluation through PropertyChanged, and modules picked in the catalog
 * are passed on as ModuleSelected events.
 */
using System;
using System.ComponentModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.WatchList;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Plugin.CPX_AP.UI.ViewModels;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.UI.Controls.ModuleCatalog;
using Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels;
using Zallevia.Plugin.UI.Controls.ModuleCatalog.Views;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace
{
    /// <summary>
    /// Switches between sidebars for terminal and devices.
    /// </summary>
    public class ParamRightSidebarContainer : RightSidebarContainer
    {
        /// <summary>
        /// Stays null until InitializeModuleCatalogSidebar runs, so UpdateModuleCatalog does
        /// nothing before that call.
        /// </summary>
        private GenericCustomSidebar<CatalogView, CatalogViewModel> _moduleCatalogSidebar;
        private readonly ISidebar _watchlistSidebar;
        private TerminalViewModel _terminalViewModel;

        private static GenericCustomSidebar<CatalogView, CatalogViewModel> CreateModuleCatalogSidebar(Action<object> resolveNeeds) => new GenericCustomSidebar<CatalogView, CatalogViewModel>(
            name: LocalizedTexts.CPX_AP_CtxParam_ModuleCatalog,
            resolveNeeds: resolveNeeds,
            iconKey: "folder",
            toolTip: LocalizedTexts.CPX_AP_CtxParam_ModuleCatalog);

        private static ISidebar CreateWatchlistSidebar(Action<object> resolveNeeds) => new GenericCustomSidebar<WatchListSidebarView, WatchListSidebarViewModel>(
            name: LocalizedTexts.CPX_AP_CtxParam_Watchlist,
            resolveNeeds: resolveNeeds,
            iconKey: "meter-slow",
            toolTip: LocalizedTexts.CPX_AP_CtxParam_Watchlist);

        public ParamRightSidebarContainer(ISidebarManager rightSidebarManager, Action<object> resolveNeeds)
            : base(rightSidebarManager)
        {
            _watchlistSidebar = CreateWatchlistSidebar(resolveNeeds);
            // The same callback is passed to the sidebar's constructor and is then invoked with
            // the finished sidebar; a null callback skips this second step.
            resolveNeeds?.Invoke(_watchlistSidebar);
        }

        public event EventHandler<ModuleSelectedEventArgs> ModuleSelected;

        public ISidebar ModuleCatalogSidebar => _moduleCatalogSidebar;

        public ISidebar WatchlistSidebar => _watchlistSidebar;

        public void InitializeModuleCatalogSidebar(Catalog catalog, Action<object> resolveNeeds)
        {
            // Each call builds a new catalog sidebar and replaces any earlier one held here.
            _moduleCatalogSidebar = CreateModuleCatalogSidebar(resolveNeeds);
            // Catalog data is set only after the callback has run, and module picks are routed
            // through OnModuleSelected.
            resolveNeeds?.Invoke(_moduleCatalogSidebar);
            ((CatalogViewModel)_moduleCatalogSidebar.GetViewModel()).SetCatalogData(catalog, OnModuleSelected);
        }

        public void SetTerminalViewModel(TerminalViewModel terminalViewModel)
        {
            // The old view model is unsubscribed first, so only the current one can trigger
            // re-evaluation; passing null simply detaches.
            if (_terminalViewModel != null)
            {
                _terminalViewModel.PropertyChanged -= OnTerminalViewModelPropertyChanged;
            }

            _terminalViewModel = terminalViewModel;

            if (_terminalViewModel != null)
            {
                _terminalViewModel.PropertyChanged += OnTerminalViewModelPropertyChanged;
            }
        }

        private void OnTerminalViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only multi-selection changes cause a re-evaluation. Device selection is then read as
            // SelectedModule != null, together with the current IsOnline value.
            if (e.PropertyName != nameof(TerminalViewModel.MultiSelectedModules))
            {
                return;
            }

            ReevaluateSidebars(_terminalViewModel.SelectedModule != null, _terminalViewModel.IsOnline);
        }

        public void UpdateModuleCatalog(Catalog catalog)
        {
            var catalogViewModel = (CatalogViewModel)_moduleCatalogSidebar?.GetViewModel();
            // Unlike the initial load, a refresh asks the catalog to keep its current position
            // while the new data is applied.
            catalogViewModel?.SetMaintainCatalogPosition(true);
            catalogViewModel?.SetCatalogData(catalog, OnModuleSelected);
        }

        private void OnModuleSelected(CatalogModuleProductViewModel catalogModuleProductViewModel)
        {
            ModuleSelected?.Invoke(this, new ModuleSelectedEventArgs(catalogModuleProductViewModel));
        }

        public override void ReevaluateSidebars(bool isDeviceSelected, bool isOnline)
        {
            // The base logic runs first; this override then sets the watch list, catalog and, for
            // multi-selection, device detail visibility.
            base.ReevaluateSidebars(isDeviceSelected, isOnline);

            // Multi-selection overrides the rules below and returns early.
            if (MultipleModulesAreSelectedInTerminal())
            {
                HideSidebar(_watchlistSidebar);
                HideSidebar(_moduleCatalogSidebar);
                HideSidebar(DeviceDetailSidebar);
                return;
            }

            // With a device selected, the watch list is shown only when online and the catalog is
            // always hidden. With no device selected, the catalog is shown only when offline and
            // the watch list is always hidden.
            if (isDeviceSelected)
            {
                if (isOnline)
                {
                    ShowSidebar(_watchlistSidebar);
                }
                else
                {
                    HideSidebar(_watchlistSidebar);
                }

                HideSidebar(_moduleCatalogSidebar);
            }
            else
            {
                if (!isOnline)
                {
                    ShowSidebar(_moduleCatalogSidebar);
                }
                else
                {
                    HideSidebar(_moduleCatalogSidebar);
                }

                HideSidebar(_watchlistSidebar);
            }
        }

        private bool MultipleModulesAreSelectedInTerminal()
        {
            // A null list, an empty list or a single entry all count as not multiple; for example,
            // a count of 2 hides the sidebars.
            return _terminalViewModel?.MultiSelectedModules != null && _terminalViewModel.MultiSelectedModules.Count > 1;
        }
    }

    /// <summary>
    /// Carries the catalog product view model the user chose in the module catalog to
    /// ModuleSelected subscribers.
    /// </summary>
    public class ModuleSelectedEventArgs : EventArgs
    {
        public CatalogModuleProductViewModel CatalogModuleProductViewModel { get; }

        public ModuleSelectedEventArgs(CatalogModuleProductViewModel catalogModuleProductViewModel)
        {
            CatalogModuleProductViewModel = catalogModuleProductViewModel;
        }
    }
}
