/*
 * Builds and maintains the parameter workspace of a CPX-AP plugin: the toolbar menu, the right
 * sidebars with an optional module catalog, the terminal page, the per-device pages and an
 * optional CODESYS page. Catalog picks and terminal edits (insert, replace, move, delete) are
 * validated, then applied to the device manager on a thread-pool task handed to WaitEx. Selection
 * changes in the terminal update SelectedDevice, re-evaluate the sidebars, and are announced both
 * through the messenger and the SelectedDeviceChanged event. The CODESYS page is added or removed
 * whenever the EtherCAT master, or the CODESYS parameters on the EtherCAT slave input connector,
 * change. Event handlers attached along the way are detached again in DisposeManaged.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.DataModel.UI.WPF;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared.EtherCat;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterListPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.CoDeSys.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Workflows;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Data.Factories;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Logic;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Logic.Watchlist;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.Plugin.CPX_AP.UI.PageLinks;
using Zallevia.Plugin.CPX_AP.UI.Pages.ParamCtx;
using Zallevia.Plugin.CPX_AP.UI.ViewModels;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.ProcessData;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.Vacuum;
using Zallevia.Plugin.CPX_AP.UI.Views;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Parameters;
using Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx;
using Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx.ProcessData;
using Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx.Vacuum;
using Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace.Terminal;
using Zallevia.Plugin.UI.Controls.CodesysEditor.ViewModels;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels;
using Zallevia.Plugin.UI.Controls.Terminal;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace
{
#pragma warning disable C1801
#pragma warning disable 1591
    /// <summary>
    /// Plugin's standard workspace, which is inherited from <see cref="StandardWorkspaceBase"/>.
    /// </summary>
    internal class ParamWorkspace : StandardWorkspaceBase,
        ISelectedDeviceProvider,
        INeedDeviceFactory,
        INeedComponentManager,
        INeedOnlineDeviceManager,
        INeedXamlMarkupProvider,
        INeedEcMasterManager,
        INeedCodesys,
        INeedApMasterComponentManager,
        INeedHostDialogService,
        INeedEngineeringProductDataProvider,
        INeedAssemblyViewDataProvider,
        INeedApDeviceDescriptionProxy
    {

        /// <summary>
        /// Raw resolve delegate from the constructor; only the CODESYS page uses it directly, while
        /// sidebar content goes through ResolveNeedsWithWatchListManager.
        /// </summary>
        private readonly Action<object> _resolveNeeds;
        /// <summary>
        /// Current CODESYS navigation link, or null when no such page is shown;
        /// ManageCodesysPageLink is the only code that creates it.
        /// </summary>
        private PluginPageLink _codesysPageLink;
        /// <summary>
        /// Backing field for EcMasterManager, so the setter can move the PropertyChanged
        /// subscription from the old value to the new one.
        /// </summary>
        private ILazyRequest<IEcMasterManager> _ecMasterManager;
        /// <summary>
        /// Connector whose ParametersChanged event is subscribed while a CODESYS page is wanted;
        /// null means there is no subscription.
        /// </summary>
        private IConnector _etherCatSlaveInConnector;
        /// <summary>
        /// View model of the terminal page, set in CreateTerminalPage; it stays null until that
        /// page is built, so every use is null-checked or tolerates null.
        /// </summary>
        private TerminalViewModel _terminalViewModel;
        private readonly IStoredParametersOperations _storedParametersOperations;
        /// <summary>
        /// The four validator and factory fields below are filled lazily by the matching private
        /// properties and then reused.
        /// </summary>
        private TerminalModulePlacementValidator _terminalModulePlacementValidator;
        private ITerminalConfigurationValidator _terminalConfigurationValidator;
        private ModuleProductsCatalogFactory _catalogFactory;
        private ITerminalModuleDeviceFactory _terminalModuleDeviceFactory;
        private readonly IForceModeManager _forceModeManager;

        /// <summary>
        /// Raw catalog entries; the module catalog is rebuilt from this same array on every device
        /// configuration change.
        /// </summary>
        private CatalogItemData2[] _catalogItems;

        /// <summary>
        /// Only storedParametersOperations and forceModeManager are null-checked; catalogItems may
        /// be null and is passed on to the catalog factory as it is.
        /// </summary>
        public ParamWorkspace(Action<object> resolveNeeds,
            IStoredParametersOperations storedParametersOperations,
            IModuleConfigurationSerializer moduleConfigurationSerializer,
            IForceModeManager forceModeManager,
            string contextName,
            string contextKey,
            Action<IPluginPage> updateHelpKey,
            CatalogItemData2[] catalogItems)
            : base(resolveNeeds,
                moduleConfigurationSerializer,
                contextName,
                contextKey,
                updateHelpKey)
        {
            _storedParametersOperations = storedParametersOperations ?? throw new ArgumentNullException(nameof(storedParametersOperations));
            _forceModeManager = forceModeManager ?? throw new ArgumentNullException(nameof(forceModeManager));
            _catalogItems = catalogItems;
            // Kept in addition to passing it to the base class, for building the CODESYS page.
            _resolveNeeds = resolveNeeds;
        }

        /// <summary>
        /// Must be called explicitly for the catalog to follow configuration changes; it subscribes
        /// only for terminal plugin types, and DisposeManaged unsubscribes unconditionally, which
        /// is harmless for a handler that was never added.
        /// </summary>
        public void AttachDeviceConfigurationChangeListener()
        {
            if (PluginTypeHelper.IsTerminalDevice(PluginTypeManager.Value.Type))
            {
                DeviceManager.Value.ConfigurationChanged += DeviceManagerOnConfigurationChanged;
            }
        }

        /// <summary>
        /// True only when an EtherCAT master exists, this component is the AP master engineering
        /// component (matching ids), and the main engineering component is an EtherCAT slave; a
        /// null master manager or master yields false without touching the other managers.
        /// </summary>
        private bool IsCodesysPageNeeded => EcMasterManager?.Value?.EcMaster != null && ComponentManager.Value.ComponentDataService.Component.Id.Equals(ApMasterComponentManager.Value.ApMasterEngineeringComponent?.Component?.Id) && DeviceComponentConfigurationManager.Value.MainEngineeringComponent.IsEcSlave();

        /// <summary>
        /// The catalog is offered only for terminal plugin types and only while offline, because
        /// going online makes the terminal read-only.
        /// </summary>
        private bool IsModuleCatalogNeeded => PluginTypeHelper.IsTerminalDevice(PluginTypeManager.Value.Type) && !IsOnline;


        #region View model listed properties

        /// <inheritdoc />
        protected override string NavigationSidebarName => LocalizedTexts.CPX_AP_CtxParamNavSidebar_Name;

        /// <inheritdoc />
        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }

        /// <inheritdoc />
        public ILazyRequest<ICoDeSys> Codesys { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IDeviceFactory> DeviceFactory { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IEcMasterManager> EcMasterManager
        {
            get => _ecMasterManager;
            set
            {
                // A repeated assignment of the same instance returns here, so the handler is never
                // attached twice.
                if (ReferenceEquals(_ecMasterManager, value))
                {
                    return;
                }

                // Detach from the previous manager before replacing it, so an old manager can no
                // longer trigger CODESYS page updates.
                if (_ecMasterManager?.Value != null)
                {
                    _ecMasterManager.Value.PropertyChanged -= EcMasterManagerOnPropertyChanged;
                }

                _ecMasterManager = value;

                if (_ecMasterManager?.Value != null)
                {
                    _ecMasterManager.Value.PropertyChanged += EcMasterManagerOnPropertyChanged;
                }
            }
        }

        /// <inheritdoc />
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IProductCategoryProvider> ProductCategoryProvider { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IXamlMarkupProvider> XamlMarkupProvider { get; set; }

        /// <inheritdoc/>
        public ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IAssemblyViewDataProvider> AssemblyViewDataProvider { get; set; }

        /// <summary>
        /// Created on first use; DeviceManager and EngineeringProductDataProvider must be resolved
        /// by then.
        /// </summary>
        private ITerminalConfigurationValidator TerminalConfigurationValidator => _terminalConfigurationValidator ??= new TerminalConfigurationValidator(DeviceManager.Value, EngineeringProductDataProvider.Value);

        /// <summary>
        /// Built with its own TerminalConfigurationValidator instance rather than the cached one
        /// above.
        /// </summary>
        private TerminalModulePlacementValidator TerminalModulePlacementValidator => _terminalModulePlacementValidator ??= new TerminalModulePlacementValidator(DeviceManager.Value, new TerminalConfigurationValidator(DeviceManager.Value, EngineeringProductDataProvider.Value));

        /// <summary>
        /// The factory holds the placement validator, which reads DeviceManager, so each
        /// CreateModuleProductsCatalog call uses the current module list.
        /// </summary>
        private ModuleProductsCatalogFactory CatalogFactory => _catalogFactory ??= new ModuleProductsCatalogFactory(PluginTypeManager.Value, EngineeringProductDataProvider.Value, TerminalModulePlacementValidator);

        /// <summary>
        /// Depends on ApDeviceDescriptionProxy, DeviceFactory and DeviceManager all being resolved
        /// before the first module is added.
        /// </summary>
        private ITerminalModuleDeviceFactory TerminalModuleDeviceFactory => _terminalModuleDeviceFactory ??= new TerminalModuleDeviceFactory(ApDeviceDescriptionProxy.Value, DeviceFactory.Value, DeviceManager.Value);

        #endregion

        /// <summary>
        /// Raised with the names of the changed parameters; only a change of the CODESYS slave
        /// device object id parameter rebuilds the CODESYS page, so other parameter edits cost
        /// nothing.
        /// </summary>
        private void OnEtherCatSlaveInConnectorParameterChanged(object sender, string[] args)
        {
            if (!args.Contains(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceObjectIdParameter))
            {
                return;
            }

            ManageCodesysPageLink();
        }


        /// <summary>
        /// Direct cast of the base sidebar area; it yields null before the area exists and requires
        /// CreateRightSidebarArea to have produced a ParamRightSidebarContainer.
        /// </summary>
        private ParamRightSidebarContainer ParamRightSidebarArea => (ParamRightSidebarContainer)RightSidebarArea;

        /// <summary>
        /// Adds a module chosen in the catalog: the item is wrapped as a Module, checked by the
        /// placement validator, and on success inserted at the index the validator returned.
        /// </summary>
        private void CatalogOnAddModuleToTerminal(CatalogModuleProductViewModel addedCatalogItem)
        {
            if (addedCatalogItem == null)
            {
                return;
            }

            var terminalModule = new Module((IModule)addedCatalogItem);
            // The result carries both the allowed flag and the target index, so the placement
            // decision and position come from a single check.
            var validationResult = TerminalModulePlacementValidator.CheckIfModuleIsCompatible(terminalModule);
            if (validationResult.IsOperationAllowed)
            {
                // The device manager change runs on a thread-pool task that is handed to WaitEx.
                Task.Run(() =>
                {
                    TerminalModuleDeviceFactory.AddTerminalModule(addedCatalogItem.OrderCode, validationResult.Index);
                }).WaitEx();
            }
            else
            {
                // Rejected additions always go through the Add mode, so a rejected catalog pick
                // shows the error dialog.
                ShowTerminalConfigurationChangeNotAllowedUserDialog(TerminalConfigurationChangeMode.Add, validationResult.ValidationResult!);
            }
        }

        /// <inheritdoc />
        protected override IToolbarMenu CreateMenu(Action<object> resolveNeed)
        {
            // The toolbar view model needs the stored-parameter operations, which are injected
            // right after the menu is created.
            var menu = new GenericToolbarMenu<Views.ParamCtx.ParamCtxToolbarMenuView, ParamCtxToolbarMenuViewModel>(resolveNeed);
            ((ParamCtxToolbarMenuViewModel)menu.GetViewModel()).SetStoredParametersOperations(_storedParametersOperations);
            return menu;
        }

        /// <inheritdoc />
        protected override void InitializeSidebars(ISidebarManager leftSidebarManager, ISidebarManager rightSidebarManager, Action<object> resolveNeeds)
        {
            base.InitializeSidebars(leftSidebarManager, rightSidebarManager, resolveNeeds);
            // The catalog sidebar is created only if terminal type and offline hold at this
            // moment; later changes of either only refresh an existing catalog.
            if (IsModuleCatalogNeeded)
            {
                ParamRightSidebarArea.InitializeModuleCatalogSidebar(CatalogFactory.CreateModuleProductsCatalog(_catalogItems), resolveNeeds);
            }
            // Passes null if the terminal page has not been created yet; CreateTerminalPage passes
            // the view model again once it exists, so either creation order ends with the sidebar
            // knowing it.
            ParamRightSidebarArea.SetTerminalViewModel(_terminalViewModel);
        }

        /// <inheritdoc />
        protected override RightSidebarContainer CreateRightSidebarArea(ISidebarManager rightSidebarManager, Action<object> resolveNeeds)
        {
            // Sidebar content is resolved through ResolveNeedsWithWatchListManager so it also
            // receives the watch list manager.
            var result = new ParamRightSidebarContainer(rightSidebarManager, ResolveNeedsWithWatchListManager);
            // Unsubscribed in DisposeManaged.
            result.ModuleSelected += OnModuleSelected;
            return result;
        }

        /// <summary>
        /// Catalog selections from the sidebar take the same validated path as any other catalog
        /// addition.
        /// </summary>
        private void OnModuleSelected(object sender, ModuleSelectedEventArgs e)
        {
            CatalogOnAddModuleToTerminal(e.CatalogModuleProductViewModel);
        }

        /// <inheritdoc />
        protected override void IsOnlineChanged(bool isOnline)
        {
            base.IsOnlineChanged(isOnline);
            // Online state changes which right sidebars apply to the selected device, so they are
            // re-evaluated on every switch.
            ReevaluateRightSidebars(SelectedDevice);
            if (_terminalViewModel == null)
            {
                return;
            }
            // Online means the terminal cannot be edited and shows the locked info box; offline
            // clears both.
            _terminalViewModel.IsReadOnly = isOnline;
            _terminalViewModel.ShowConfigurationLockedInfoBox = isOnline;
        }

        /// <inheritdoc />
        protected override void InitializePageNavigation(Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.PluginPageNavigation pageNavigation, IPageManager pageManager, Action<object> resolveNeeds)
        {
            base.InitializePageNavigation(pageNavigation, pageManager, resolveNeeds);
            // For AP_I and MasterCodesysEip the device pages are added as top-level links for the
            // first device only, instead of the nested list built in CreateDevicePageLink.
            if (PluginTypeManager.Value.Type == ApPluginType.AP_I || PluginTypeManager.Value.Type == ApPluginType.MasterCodesysEip)
            {
                var device = DeviceManager.Value.Devices.FirstOrDefault();
                // With no device there is nothing to show; this return also skips
                // ManageCodesysPageLink at the end for these two plugin types.
                if (device == null)
                {
                    return;
                }
                // One online wrapper is shared by the process data page; the parameters and
                // parameter list pages take only the device.
                var deviceWrapper = new TrackableOnlineDeviceWrapper(device, OnlineDeviceManager.Value, Messenger, IsOnline);

                // For these two plugin types CreateDevicePageLink returns just the module
                // parameters link.
                PluginPageLink deviceDefaultPageLink = CreateDevicePageLink(device, needyObject => ResolveNeedsIncludingDevice(needyObject, device));
                pageManager.AddPage(deviceDefaultPageLink.PluginPage);
                pageNavigation.AddPageLink(deviceDefaultPageLink);

                // Added only for a master device that is also EtherNet/IP; otherwise no assembly
                // view link appears.
                if (CreateAssemblyViewPageLink(device, needyObject => ResolveNeedsIncludingDevice(needyObject, device), out var assemblyViewPageLink))
                {
                    pageManager.AddPage(assemblyViewPageLink.PluginPage);
                    pageNavigation.AddPageLink(assemblyViewPageLink);
                }

                DevicePageLink processDataPageLink = CreateProcessDataPageLink(device, deviceWrapper, needyObject => ResolveNeedsIncludingDevice(needyObject, device));
                pageManager.AddPage(processDataPageLink.PluginPage);
                pageNavigation.AddPageLink(processDataPageLink);

                PluginPageLink moduleParameterListPageLink = CreateModuleParameterListPageLink(device, needyObject => ResolveNeedsIncludingDevice(needyObject, device));
                pageManager.AddPage(moduleParameterListPageLink.PluginPage);
                pageNavigation.AddPageLink(moduleParameterListPageLink);
            }
            // Every plugin type then gets the CODESYS page if its conditions are met.
            ManageCodesysPageLink();
        }

        /// <inheritdoc />
        protected override GenericPluginPage<TerminalView, TerminalViewModel> CreateTerminalPage(Action<object> resolveNeeds)
        {
            var terminalPage = base.CreateTerminalPage(resolveNeeds);
            // Kept so later handlers can change read-only state, reset the selection and look up
            // devices from modules.
            _terminalViewModel = (TerminalViewModel)terminalPage.GetOrCreateViewModel();
            // The terminal view model itself does not change the device list; each edit is routed
            // back to the methods below, which apply it to the device manager.
            _terminalViewModel.ModuleDeletedAction = DeleteTerminalModule;
            _terminalViewModel.ModuleMovedAction = MoveTerminalModule;
            _terminalViewModel.OnInsertModuleAction = OnInsertModuleAction;
            _terminalViewModel.OnValidateTerminalConfigurationChangeAction = OnValidateTerminalConfigurationChange;
            _terminalViewModel.OnReplaceModuleAction = OnReplaceModuleAction;
            // Selection changes in the terminal drive SelectedDevice through
            // TerminalViewModelOnPropertyChanged.
            _terminalViewModel.PropertyChanged += TerminalViewModelOnPropertyChanged;
            _terminalViewModel.ShowConfigurationLockedInfoBox = IsOnline;
            _terminalViewModel.IsReadOnly = IsOnline;
            // The sidebar may not exist yet when the terminal page is created, hence the
            // null-conditional call.
            ParamRightSidebarArea?.SetTerminalViewModel(_terminalViewModel);
            return terminalPage;
        }

        /// <summary>
        /// Validates a proposed module list and writes the verdict back into the passed data, where
        /// the caller can read whether to proceed.
        /// </summary>
        private void OnValidateTerminalConfigurationChange(TerminalConfigurationChangeValidationData validationData)
        {
            var validationResult = TerminalConfigurationValidator.ValidateTerminalConfigurationChange(validationData.Modules);
            validationData.IsOperationAllowed = validationResult.IsOperationAllowed;
            // Called for every verdict; the dialog method itself does nothing when the change is
            // allowed.
            ShowTerminalConfigurationChangeNotAllowedUserDialog(validationData.ChangeMode, validationResult);
        }

        /// <summary>
        /// Picks the message for a rejected change: the generic incompatible-module text unless the
        /// result reports multiple master devices in the terminal or in the AP system.
        /// </summary>
        private void ShowTerminalConfigurationChangeNotAllowedUserDialog(TerminalConfigurationChangeMode mode, TerminalConfigurationChangeValidationResult validationResult)
        {
            if (!validationResult.IsOperationAllowed)
            {
                var message = LocalizedTexts.CPX_AP_Incompatible_Module_Text;
                switch (validationResult.TerminalConfigurationChangeInformation)
                {
                    case TerminalConfigurationChangeInformation.MultipleMasterDevicesInTerminal:
                        message = LocalizedTexts.CPX_AP_Validation_MultipleMasterDevicesInTerminal;
                        break;
                    case TerminalConfigurationChangeInformation.MultipleMasterDevicesInApSystem:
                        message = LocalizedTexts.CPX_AP_Validation_MultipleMasterDevicesInApSystem;
                        break;
                }

                // Only additions raise a dialog; a rejected move or replace is reported solely
                // through IsOperationAllowed.
                if (mode == TerminalConfigurationChangeMode.Add)
                {
                    // Skipped when no dialog service is available; the returned task is not
                    // awaited, so this method returns before the user closes the dialog.
                    HostDialogService?.Invoke()?.ShowMessageDialogAsync(message, LocalizedTexts.CPX_AP_Incompatible_Module_Title, DialogIcon.Error, DialogButtons.Ok);
                }
            }
        }

        /// <summary>
        /// Replacing is a removal followed by an insertion at the same index; removing first frees
        /// that slot, so the new module takes the old module's position.
        /// </summary>
        private void OnReplaceModuleAction(int index, IModule module)
        {
            Task.Run(() =>
            {
                DeviceManager.Value.RemoveDevice(index);
                TerminalModuleDeviceFactory.AddTerminalModule(module.OrderCode, index);
            }).WaitEx();
        }

        /// <summary>
        /// Reacts only to SelectedModule; other terminal view model properties are ignored.
        /// </summary>
        private void TerminalViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_terminalViewModel.SelectedModule))
            {
                var terminalViewModel = (TerminalViewModel)sender;
                // Captured before SelectedDevice is overwritten so the notification can report
                // both the old and the new device.
                var previouslySelectedDevice = SelectedDevice;
                // Maps the selected terminal module back to its device; the result may be null
                // when nothing is selected.
                var selectedDevice = terminalViewModel.GetDeviceFromModule(terminalViewModel.SelectedModule);
                SelectedDevice = selectedDevice;
                ReevaluateRightSidebars(selectedDevice);
                OnParamContextSelectedModuleChanged(previouslySelectedDevice, SelectedDevice);
            }
        }

        private void OnInsertModuleAction(int index, IModule module)
        {
            Task.Run(() =>
            {
                TerminalModuleDeviceFactory.AddTerminalModule(module.OrderCode, index);
            }).WaitEx();
        }

        /// <summary>
        /// Moves the device from the source to the target index in the device manager.
        /// </summary>
        private void MoveTerminalModule(int sourceIndex, int targetIndex)
        {
            Task.Run(() => DeviceManager.Value.MoveDevice(sourceIndex, targetIndex)).WaitEx();
        }

        private void DeleteTerminalModule(int indexToRemove)
        {
            // Negative indexes are ignored, so no removal is attempted.
            if (indexToRemove < 0)
            {
                return;
            }
            Task.Run(() =>
            {
                DeviceManager.Value.RemoveDevice(indexToRemove);
            }).WaitEx();
        }

        /// <inheritdoc />
        protected override void NavigationSelectedLinkChanged(object sender, EventArgs e)
        {
            // Clears the terminal selection before the base class handles the navigation change,
            // so the old module does not stay selected while another page is shown.
            _terminalViewModel?.ResetSelection();
            base.NavigationSelectedLinkChanged(sender, e);
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Detaches the connector handler added by ManageCodesysPageLink.
            if (_etherCatSlaveInConnector != null)
            {
                EventHelper.RemoveHandler(_etherCatSlaveInConnector.ParameterSet.ParametersChanged, OnEtherCatSlaveInConnectorParameterChanged);
                _etherCatSlaveInConnector = null;
            }

            // Detaches the handler added by AttachDeviceConfigurationChangeListener.
            if (DeviceManager?.Value != null)
            {
                DeviceManager.Value.ConfigurationChanged -= DeviceManagerOnConfigurationChanged;
            }

            // Detaches the handler added by the EcMasterManager setter.
            if (_ecMasterManager?.Value != null)
            {
                _ecMasterManager.Value.PropertyChanged -= EcMasterManagerOnPropertyChanged;
            }

            // Detaches the handler added in CreateRightSidebarArea.
            if (ParamRightSidebarArea != null)
            {
                ParamRightSidebarArea.ModuleSelected -= OnModuleSelected;
            }
        }

        #region Page links

        /// <inheritdoc />
        protected override PluginPageLink CreateDevicePageLink(IApDevice device, Action<object> resolveNeeds)
        {
            // Only the vacuum and process data pages use this wrapper.
            var wrapper = new TrackableOnlineDeviceWrapper(device, OnlineDeviceManager.Value, Messenger, IsOnline);

            // AP_I and MasterCodesysEip get a single parameters link; their other pages are added
            // at top level in InitializePageNavigation.
            if (PluginTypeManager.Value.Type == ApPluginType.AP_I || PluginTypeManager.Value.Type == ApPluginType.MasterCodesysEip)
            {
                return CreateModuleParametersPageLink(device, resolveNeeds);
            }

            // Other plugin types get a parent link named after the device, with the device pages
            // as children in this order: parameters, vacuum, assembly view, process data,
            // parameter list.
            var deviceLinkListPageLink = new DeviceLinkListPageLink(device, NavigationService?.Invoke()!, ContextKey, device.DisplayName, GetDevicePageLinkNavigationKey(device), null, null, resolveNeeds, false);

            var deviceParametersPageLink = CreateModuleParametersPageLink(device, resolveNeeds);
            deviceLinkListPageLink.Link.AddChildLink(deviceParametersPageLink);
            // Each child page is registered with the page manager and given its help key, because
            // only the parent link is returned to the caller.
            PageManager.AddPage(deviceParametersPageLink.PluginPage);
            UpdateHelpKey(deviceParametersPageLink.PluginPage);

            // The vacuum page exists only for vacuum devices.
            if (device.IsVacuumDevice())
            {
                var vacuumPageLink = CreateVacuumPageLink(device, wrapper, resolveNeeds);
                deviceLinkListPageLink.Link.AddChildLink(vacuumPageLink);
                PageManager.AddPage(vacuumPageLink.PluginPage);
                UpdateHelpKey(vacuumPageLink.PluginPage);
            }

            if (CreateAssemblyViewPageLink(device, resolveNeeds, out var assemblyViewPageLink))
            {
                deviceLinkListPageLink.Link.AddChildLink(assemblyViewPageLink);
                PageManager.AddPage(assemblyViewPageLink.PluginPage);
                UpdateHelpKey(assemblyViewPageLink.PluginPage);
            }

            var processDataPageLink = CreateProcessDataPageLink(device, wrapper, resolveNeeds);
            deviceLinkListPageLink.Link.AddChildLink(processDataPageLink);
            PageManager.AddPage(processDataPageLink.PluginPage);
            UpdateHelpKey(processDataPageLink.PluginPage);

            var moduleParameterListPageLink = CreateModuleParameterListPageLink(device, resolveNeeds);
            deviceLinkListPageLink.Link.AddChildLink(moduleParameterListPageLink);
            PageManager.AddPage(moduleParameterListPageLink.PluginPage);
            UpdateHelpKey(moduleParameterListPageLink.PluginPage);

            // The returned link is the parent list link; its children are already registered.
            return deviceLinkListPageLink.Link;
        }

        /// <summary>
        /// Builds the parameter list page, keyed by the device index, and resolves its needs
        /// together with the device.
        /// </summary>
        private PluginPageLink CreateModuleParameterListPageLink(IApDevice device, Action<object> resolveNeeds)
        {
            var page = new GenericPluginPage<ParameterListPageView, ApParameterListPageViewModel>(
                LocalizedTexts.CPX_AP_CtxParam_ModuleParameterList,
                NavigationKeys.GetDeviceParameterListNavigationKey(device.Index), null,
                resolveNeeds: resolveNeeds);
            // Needs are resolved again including the device, in addition to the resolveNeeds
            // passed to the page, so the page receives this device.
            ResolveNeedsIncludingDevice(page, device);
            return new DevicePageLink(page, device);
        }

        /// <summary>
        /// Builds the module parameters page, keyed by the device index, with the same device-aware
        /// resolution.
        /// </summary>
        private DevicePageLink CreateModuleParametersPageLink(IApDevice device, Action<object> resolveNeeds)
        {
            var page = new GenericPluginPage<DeviceParametersView, ParamCtxDeviceParametersViewModel>(
                LocalizedTexts.CPX_AP_CtxParam_ModuleParameters,
                NavigationKeys.GetDeviceParametersNavigationKey(device.Index), null,
                resolveNeeds: resolveNeeds);
            ResolveNeedsIncludingDevice(page, device);
            return new DevicePageLink(page, device);
        }

        private bool CreateAssemblyViewPageLink(IApDevice device, Action<object> resolveNeeds, out DevicePageLink pageLink) {
            // Returns false with a null link unless the device is both a master device and an
            // EtherNet/IP device.
            if (!device.IsMasterDevice() || !device.IsEthernetIpDevice())
            {
                pageLink = null;
                return false;
            }

            var page = new GenericPluginPage<AssemblyView, AssemblyViewModel>(
                LocalizedTexts.CPX_AP_CtxParamAssemblyViewPageTitle, 
                NavigationKeys.GetAssemblyViewNavigationKey(device.Index), 
                null, 
                resolveNeeds: resolveNeeds);

            ((AssemblyViewModel)page.GetOrCreateViewModel()).SetAssemblyViewDataProvider(AssemblyViewDataProvider.Value);
            ((AssemblyViewModel)page.GetOrCreateViewModel()).SetHostDialogService(HostDialogService);
            // The data provider and dialog service are set on the view model before the
            // device-aware resolution.
            ResolveNeedsIncludingDevice(page, device);

            pageLink = new DevicePageLink(page, device);
            return true;
        }

        /// <summary>
        /// Builds the vacuum page; its view model receives the shared online wrapper and the force
        /// mode manager before needs are resolved.
        /// </summary>
        private DevicePageLink CreateVacuumPageLink(IApDevice device, TrackableOnlineDeviceWrapper deviceWrapper, Action<object> resolveNeeds)
        {
            var page = new GenericPluginPage<VacuumView, VacuumViewModel>(
                LocalizedTexts.CPX_AP_CtxParam_ModuleVacuum,
                NavigationKeys.GetDeviceVacuumNavigationKey(device.Index), null,
                resolveNeeds: resolveNeeds);
            ((VacuumViewModel)page.GetOrCreateViewModel()).SetOnlineDevice(deviceWrapper);
            ((VacuumViewModel)page.GetOrCreateViewModel()).SetForceModeManager(_forceModeManager);
            ResolveNeedsIncludingDevice(page, device);

            return new DevicePageLink(page, device);
        }

        /// <summary>
        /// Builds the process data page; its view model receives the shared online wrapper before
        /// needs are resolved.
        /// </summary>
        private DevicePageLink CreateProcessDataPageLink(IApDevice device, TrackableOnlineDeviceWrapper deviceWrapper, Action<object> resolveNeeds)
        {
            var page = new GenericPluginPage<ProcessDataView, ProcessDataViewModel>(
                LocalizedTexts.CPX_AP_CtxParamProcessDataPageTitle,
                NavigationKeys.GetProcessDataNavigationKey(device.Index), null,
                resolveNeeds: resolveNeeds);
            ((ProcessDataViewModel)page.GetOrCreateViewModel()).SetOnlineDevice(deviceWrapper);
            ResolveNeedsIncludingDevice(page, device);

            return new DevicePageLink(page, device);
        }

        #endregion

        /// <summary>
        /// Selection changes reported by the base class notify in the same way as selections made
        /// in the terminal.
        /// </summary>
        protected override void OnSelectedModuleChanged(IApDevice previouslySelectedDevice, IApDevice currentlySelectedDevice)
        {
            OnParamContextSelectedModuleChanged(previouslySelectedDevice, currentlySelectedDevice);
        }

        private void OnParamContextSelectedModuleChanged(IApDevice previouslySelectedDevice, IApDevice currentlySelectedDevice)
        {
            // The messenger notification is queued on the main thread and not awaited, while the
            // event below fires immediately on the current thread, so event subscribers can run
            // before the message is sent.
            ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
            {
                Messenger?.Send(MessageTypes.ParamContextSelectedModuleChanged, this,
                    new DataChangedMessageArgs<IApDevice>(previouslySelectedDevice, currentlySelectedDevice,
                        LoggingLevel.Debug,
                        $"{GetType()} notifies of selected module changed to {currentlySelectedDevice?.OrderCode}"));
                return Task.CompletedTask;
            });
            SelectedDeviceChanged?.Invoke(this, new SelectedDeviceChangedEventArgs(previouslySelectedDevice, currentlySelectedDevice));
        }

        /// <summary>
        /// Unregisters the CODESYS link from navigation and the page manager, disposes its page and
        /// clears the field; without a link it does nothing.
        /// </summary>
        private void RemoveCodesysPageLink()
        {
            if (_codesysPageLink == null)
            {
                return;
            }
            PageNavigation.RemovePageLink(_codesysPageLink);

            PageManager.RemovePage(_codesysPageLink.PluginPage);
            _codesysPageLink.Page?.Dispose();
            _codesysPageLink = null;
        }

        /// <summary>
        /// Brings the CODESYS page in line with the current state. If a link exists or the page is
        /// not needed, the link and the connector subscription are torn down first, so an existing
        /// page is rebuilt on each call while the conditions still hold.
        /// </summary>
        private void ManageCodesysPageLink()
        {
            if (_codesysPageLink != null || !IsCodesysPageNeeded)
            {
                RemoveCodesysPageLink();
                if (_etherCatSlaveInConnector != null)
                {
                    EventHelper.RemoveHandler(_etherCatSlaveInConnector.ParameterSet.ParametersChanged, OnEtherCatSlaveInConnectorParameterChanged);
                    _etherCatSlaveInConnector = null;
                }

                if (!IsCodesysPageNeeded)
                {
                    return;
                }
            }

            // Subscribing before reading the parameters means a later change of the object id
            // parameter calls this method again.
            if (_etherCatSlaveInConnector == null)
            {
                _etherCatSlaveInConnector = ComponentManager.Value.ComponentDataService.Component.MainEngineeringComponent.GetEcInConnector();
                EventHelper.AddHandler(_etherCatSlaveInConnector.ParameterSet.ParametersChanged, OnEtherCatSlaveInConnectorParameterChanged);
            }

            // The page needs both the slave device object id and a non-empty device
            // identification; if either is missing the method logs and stops, leaving the
            // subscription in place for a later retry.
            if (!_etherCatSlaveInConnector.ParameterSet.TryGetValue(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceObjectIdParameter, out Guid codesysEtherCatSlaveDeviceObjectId) ||
                !_etherCatSlaveInConnector.ParameterSet.TryGetValue(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceIdentificationParameter, out string? etherCatSlaveDeviceIdentification) ||
                string.IsNullOrEmpty(etherCatSlaveDeviceIdentification))
            {
                Messenger?.Logger?.Debug("Trying to show CODESYS page, but either CODESYS slave device object id or device identification is missing.");
                return;
            }

            if (_codesysPageLink == null)
            {
                var page = new ParamCtxCodesysPage(_resolveNeeds, Codesys, codesysEtherCatSlaveDeviceObjectId, LocalizedTexts.CPX_AP_CtxParam_Codesys, NavigationKeys.Codesys, null, null);
                // Resolved with the raw constructor delegate, not with the watch-list-aware one.
                _resolveNeeds(page);

                _codesysPageLink = new PluginPageLink(page);
                PageNavigation.AddPageLink(_codesysPageLink);

                PageManager.AddPage(_codesysPageLink.PluginPage);
            }
            else
            {
                var editor = ((ParamCtxCodesysPage)_codesysPageLink.PluginPage).CodesysEditorViewModel;

                editor?.RefreshViewAsync().WaitEx();
            }
        }


        /// <summary>
        /// Only a change of EcMaster matters, because it decides both the navigation sidebar
        /// availability and IsCodesysPageNeeded.
        /// </summary>
        private void EcMasterManagerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!e.PropertyName.Equals(nameof(IEcMasterManager.EcMaster)))
            {
                return;
            }

            ManageNavigationSidebarAvailability();
            ManageCodesysPageLink();
        }

        /// <summary>
        /// Rebuilds the module catalog after each device configuration change, but only while the
        /// catalog applies (terminal type, offline).
        /// </summary>
        private void DeviceManagerOnConfigurationChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            if (!IsModuleCatalogNeeded)
            {
                return;
            }
            ParamRightSidebarArea.UpdateModuleCatalog(CatalogFactory.CreateModuleProductsCatalog(_catalogItems));
        }

        /// <summary>
        /// Creates a handler for the resolve needs to handle the watchList manager as well
        /// </summary>
        private void ResolveNeedsWithWatchListManager(object instance)
        {
            // The watch list manager is passed as a delegate that reads the property at call time,
            // so a later assignment of WatchListManager is still seen.
            if (instance is INeedWatchListManager needWatchListManagerInstance)
            {
                needWatchListManagerInstance.WatchListManager = () => WatchListManager;
            }

            // Base resolution runs between the two steps.
            ResolveNeeds(instance);

            // Set after ResolveNeeds, so any delegate assigned during base resolution is replaced
            // and objects the instance creates also receive the watch list manager.
            if (instance is INeedResolveNeedsMethod needResolveNeedsMethodInstance)
            {
                needResolveNeedsMethodInstance.ResolveNeeds = ResolveNeedsWithWatchListManager;
            }
        }

        /// <inheritdoc />
        public IWatchListManager WatchListManager { get; set; }

        /// <inheritdoc />
        public IApDevice GetSelectedDevice()
        {
            // Returns the same SelectedDevice the terminal selection and the base class update;
            // null when nothing is selected.
            return SelectedDevice;
        }

        /// <inheritdoc />
        public event EventHandler<SelectedDeviceChangedEventArgs> SelectedDeviceChanged;

        /// <inheritdoc />
        public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }
    }
#pragma warning restore 1591
#pragma warning restore C1801

}
