/*
 * Builds the diagnosis workspace: its toolbar menu, its page navigation, the page links for each
 * device, and the link between module selection in the terminal and the rest of the suite.
 * InitializePageNavigation picks pages by plugin type and operating mode. For MasterCodesysEip or
 * AP_I, the first device's state page comes first and its module-parameters page comes last. The
 * system state, offline diagnosis and error log pages are added only in APMaster mode. Selecting a
 * module in the read-only terminal updates SelectedDevice and the right sidebars, then posts
 * DiagContextSelectedModuleChanged on the main thread.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Diagnosis;
using Zallevia.Plugin.CPX_AP.UI.PageLinks;
using Zallevia.Plugin.CPX_AP.UI.ViewModels;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.DeviceStatus;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.ErrorLog;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.OfflineDiagnosis;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Parameters;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.SystemState;
using Zallevia.Plugin.CPX_AP.UI.Views;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.DeviceStatus;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.ErrorLog;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.OfflineDiagnosis;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Parameters;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.SystemState;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces;

/// <summary>
/// Besides the base class's needs, this class takes the AP-master and component managers through
/// the two INeed interfaces. Its own two fields are handed only to the error log page's view model.
/// </summary>
internal class DiagWorkspace : StandardWorkspaceBase, INeedApMasterComponentManager, INeedComponentManager
{
    private IErrorMessagesDeviceAdapter _errorMessagesDeviceAdapter;
    private IDiagnosisDefinitionProvider _diagnosisDefinitionProvider;

    /// <summary>
    /// Throws ArgumentNullException if the error-message adapter or the diagnosis definition
    /// provider is null; every other argument goes unchanged to the base class.
    /// </summary>
    public DiagWorkspace(Action<object> resolveNeeds, IModuleConfigurationSerializer moduleConfigurationSerializer, IErrorMessagesDeviceAdapter errorMessagesDeviceAdapter, IDiagnosisDefinitionProvider diagnosisDefinitionProvider, 
        string contextName, string contextKey, Action<IPluginPage> updateHelpKey)
        : base(resolveNeeds, moduleConfigurationSerializer, contextName, contextKey, updateHelpKey)
    {
        this._errorMessagesDeviceAdapter = errorMessagesDeviceAdapter ?? throw new ArgumentNullException("errorMessagesDeviceAdapter");
        this._diagnosisDefinitionProvider = diagnosisDefinitionProvider ?? throw new ArgumentNullException("diagnosisDefinitionProvider");
    }

    /// <summary>
    /// This and the next two properties read the operating mode each time they are used. So the
    /// pages they gate depend on the mode at the moment InitializePageNavigation runs.
    /// </summary>
    private bool IsErrorLogNeeded
    {
        get
        {
            return OperatingModeManager.Value.Mode == OperatingMode.APMaster;
        }
    }

    private bool IsSystemStatePageNeeded
    {
        get
        {
            return OperatingModeManager.Value.Mode == OperatingMode.APMaster;
        }
    }

    private bool IsOfflineDiagnosisNeeded
    {
        get
        {
            return OperatingModeManager.Value.Mode == OperatingMode.APMaster;
        }
    }

    protected override string NavigationSidebarName
    {
        get
        {
            return LocalizedTexts.CPX_AP_CtxDiagNavSidebar_Name;
        }
    }

    public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }

    public ILazyRequest<IComponentManager> ComponentManager { get; set; }

    /// <summary>
    /// The menu's cable analysis flag is set from the mode in force when the menu is created,
    /// before the menu is returned.
    /// </summary>
    protected override IToolbarMenu CreateMenu(Action<object> resolveNeed)
    {
        GenericToolbarMenu<DiagCtxToolbarMenuView, ToolbarMenuViewModel> toolbarMenu = new GenericToolbarMenu<DiagCtxToolbarMenuView, ToolbarMenuViewModel>(resolveNeed);
        ToolbarMenuViewModel toolbarMenuViewModel = (ToolbarMenuViewModel)toolbarMenu.GetViewModel();
        SetupToolbarCableAnalysisAvailability(toolbarMenuViewModel);
        return toolbarMenu;
    }

    protected override void OnOperatingModeChanged(OperatingMode old, OperatingMode @new)
    {
        base.OnOperatingModeChanged(old, @new);
        // The flag is refreshed only when the mode leaves APMaster, and
        // SetupToolbarCableAnalysisAvailability then sets it to false; other transitions leave the
        // toolbar as it is.
        if (old == OperatingMode.APMaster && @new != OperatingMode.APMaster)
        {
            // Relies on base.Menu being the GenericToolbarMenu built in CreateMenu; any other menu
            // type would make one of these casts throw.
            ToolbarMenuViewModel toolbarMenuViewModel = (ToolbarMenuViewModel)((ToolbarMenuBase)base.Menu).GetViewModel();
            SetupToolbarCableAnalysisAvailability(toolbarMenuViewModel);            
        }
    }

    private void SetupToolbarCableAnalysisAvailability(ToolbarMenuViewModel vm)
    {
        vm.IsCableAnalysisAvailable = OperatingModeManager.Value.Mode == OperatingMode.APMaster;
    }

    /// <summary>
    /// Each device gets a list link with two child pages: device states, then module parameters.
    /// Each child is registered with the page manager and has its help key updated, so it can be
    /// reached and has context help.
    /// </summary>
    protected override PluginPageLink CreateDevicePageLink(IApDevice device, Action<object> resolveNeeds)
    {
        // NavigationService is optional; if it is null, the link receives null instead of a
        // navigation service.
        DeviceLinkListPageLink deviceList = new DeviceLinkListPageLink
            (device, this.NavigationService?.Invoke(), base.ContextKey, device.DisplayName, GetDevicePageLinkNavigationKey(device), null, null, resolveNeeds);
        PluginPageLink deviceDiagnosisPageLink = CreateDeviceDiagnosisPageLink(device, resolveNeeds);
        deviceList.Link.AddChildLink(deviceDiagnosisPageLink);
        base.PageManager.AddPage(deviceDiagnosisPageLink.PluginPage);
        UpdateHelpKey(deviceDiagnosisPageLink.PluginPage);

        var deviceModuleParametersPageLink = CreateModuleParametersPageLink(device, resolveNeeds);
        deviceList.Link.AddChildLink(deviceModuleParametersPageLink);
        base.PageManager.AddPage(deviceModuleParametersPageLink.PluginPage);
        UpdateHelpKey(deviceModuleParametersPageLink.PluginPage);

        return deviceList.Link;
    }

    /// <summary>
    /// ResolveNeedsIncludingDevice runs after the page is built, so the page receives the
    /// device-specific dependencies as well as those from resolveNeeds.
    /// </summary>
    private DevicePageLink CreateModuleParametersPageLink(IApDevice device, Action<object> resolveNeeds)
    {
        var page = new GenericPluginPage<DeviceParametersView, DiagCtxDeviceParametersViewModel>
           (LocalizedTexts.CPX_AP_CtxDiag_ModuleParameters,
              NavigationKeys.GetDeviceParametersNavigationKey(device.Index),
              null,
              null,
              resolveNeeds,
              true);

        ResolveNeedsIncludingDevice(page, device);
        return new DevicePageLink(page, device);
    }

    private PluginPageLink CreateDeviceDiagnosisPageLink(IApDevice device, Action<object> resolveNeeds)
    {
        var page = new GenericPluginPage<DiagnosisCtxDeviceDiagnosisStatesView, DeviceStatesViewModel>
           (LocalizedTexts.CPX_AP_CtxDiagDeviceStatePageTitle,
              NavigationKeys.GetDeviceStateNavigationKey(device.Index),
              null,
              null,
              resolveNeeds,
              true);

        ResolveNeedsIncludingDevice(page, device);
        return new DevicePageLink(page, device);
    }

    /// <summary>
    /// Order matters because pages appear in the sidebar in the order of their AddPageLink calls.
    /// Base pages come first, then the single-device state page, then system state, offline
    /// diagnosis and error log, and the module parameters page last.
    /// </summary>
    protected override void InitializePageNavigation(Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.PluginPageNavigation pageNavigation, IPageManager pageManager, Action<object> resolveNeeds)
    {
        base.InitializePageNavigation(pageNavigation, pageManager, resolveNeeds);

        DevicePageLink moduleParametersPageLink = null;
        if (PluginTypeManager.Value.Type == ApPluginType.MasterCodesysEip ||
            PluginTypeManager.Value.Type == ApPluginType.AP_I)
        {
            // Only the first device is used. If the list is empty, the method returns here, so
            // even in APMaster mode the system state, offline diagnosis and error log pages are
            // not added.
            var device = DeviceManager.Value.Devices.FirstOrDefault();
            if (device == null)
            {
                return;
            }

            // The lambda captures the device, so any object this page resolves later is also given
            // that device. The link is kept and added at the end of the method.
            moduleParametersPageLink = CreateModuleParametersPageLink(device, (needyObject) =>
            {
                ResolveNeedsIncludingDevice(needyObject, device);
            });

            var devicePageLink = CreateDeviceDiagnosisPageLink(device, (needyObject) =>
            {
                ResolveNeedsIncludingDevice(needyObject, device);
            });
            // Unlike the parameters link, the state page is registered and linked at once, so it
            // directly follows the base pages.
            pageManager.AddPage(devicePageLink.PluginPage);
            pageNavigation.AddPageLink(devicePageLink);
        }        

        if (IsSystemStatePageNeeded)
        {
            var systemStatePage = new GenericPluginPage<SystemStateView, SystemStateViewModel>
               (LocalizedTexts.CPX_AP_CtxDiagSystemStatePageTitle,
                  NavigationKeys.SystemState,
                  null,
                  null,
                  resolveNeeds,
                  false);

            // resolveNeeds may be null; the page is then added without its needs being resolved.
            resolveNeeds?.Invoke(systemStatePage);

            pageManager.AddPage(systemStatePage);
            pageNavigation.AddPageLink(new PluginPageLink(systemStatePage));
        }

        if (IsOfflineDiagnosisNeeded)
        {
            var offlineDiagnosisPage = new GenericPluginPage<OfflineDiagnosisView, OfflineDiagnosisViewModel>
               (LocalizedTexts.CPX_AP_CtxDiagOfflineDiagnosisPageTitle,
                  NavigationKeys.OfflineDiagnosis,
                  null,
                  null,
                  resolveNeeds,
                  true);
            
            resolveNeeds?.Invoke(offlineDiagnosisPage);

            pageManager.AddPage(offlineDiagnosisPage);
            pageNavigation.AddPageLink(new PluginPageLink(offlineDiagnosisPage));
        }

        if (IsErrorLogNeeded)
        {
            // The view model receives the error-message adapter and the diagnosis definition
            // provider before resolveNeeds runs and before the page is registered.
            var errorlogPage = new GenericPluginPage<ErrorLogView, ErrorLogViewModel>
               (LocalizedTexts.CPX_AP_CtxDiag_ErrorLog,
                  NavigationKeys.ErrorLog,
                  null,
                  null,
                  resolveNeeds,
                  true);

            ((ErrorLogViewModel)errorlogPage.GetOrCreateViewModel()).SetErrorMessageDeviceAdapter(this._errorMessagesDeviceAdapter);
            ((ErrorLogViewModel)errorlogPage.GetOrCreateViewModel()).SetDiagnosisDefinitionProvider(this._diagnosisDefinitionProvider);

            resolveNeeds?.Invoke(errorlogPage);

            pageManager.AddPage(errorlogPage);
            pageNavigation.AddPageLink(new PluginPageLink(errorlogPage));
        }

        if (moduleParametersPageLink != null)
        {
            pageManager.AddPage(moduleParametersPageLink.PluginPage);
            pageNavigation.AddPageLink(moduleParametersPageLink);
        }
    }

    /// <summary>
    /// The base terminal page is made read-only for diagnosis. Its module selection is watched so
    /// it can drive SelectedDevice. TerminalPlaceholderChanged messages update the placeholder
    /// modules on this same view model.
    /// </summary>
    protected override GenericPluginPage<TerminalView, TerminalViewModel> CreateTerminalPage(Action<object> resolveNeeds)
    {
        var terminalPage = base.CreateTerminalPage(resolveNeeds);
        var terminalVm = (TerminalViewModel)terminalPage.GetOrCreateViewModel();
        terminalVm.PropertyChanged += TerminalViewModelOnPropertyChanged;
        terminalVm.IsReadOnly = true;

        Messenger.Register<DataMessageArgs<IEnumerable<Plugin.UI.Controls.Interfaces.IModule>>>(
                    MessageTypes.TerminalPlaceholderChanged,
                    (object sender, DataMessageArgs<IEnumerable<Plugin.UI.Controls.Interfaces.IModule>> args) =>
                    {
                        terminalVm.UpdateTerminalPlaceholderModules(args.Data);
                    });

        return terminalPage;
    }

    /// <summary>
    /// Only SelectedModule changes are handled. The previous device is read before SelectedDevice
    /// is replaced. The sidebars are re-evaluated with the new device before the change is
    /// announced.
    /// </summary>
    private void TerminalViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(TerminalViewModel.SelectedModule))            
        {
            var terminal = (TerminalViewModel)sender;
            var prevSelectedDevice = SelectedDevice;
            var newlySelectedDevice = terminal.GetDeviceFromModule(terminal.SelectedModule);
            SelectedDevice = newlySelectedDevice;
            ReevaluateRightSidebars(newlySelectedDevice);
            OnDiagContextSelectedModuleChanged(prevSelectedDevice, SelectedDevice);
        }
    }

    /// <summary>
    /// The message is sent asynchronously on the main thread, with the old and new device and a log
    /// text naming the new order code. If Messenger is null, nothing is sent. The lambda returns a
    /// completed Task because the dispatcher takes a function that returns a Task.
    /// </summary>
    private void OnDiagContextSelectedModuleChanged(IApDevice previouslySelectedDevice, IApDevice currentlySelectedDevice)
    {
        ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
        {
            Messenger?.Send(MessageTypes.DiagContextSelectedModuleChanged, this, 
                new DataChangedMessageArgs<IApDevice>(previouslySelectedDevice, currentlySelectedDevice, logMessage: $"{GetType()} notifies of selected module changed to {currentlySelectedDevice?.OrderCode}"));
            return System.Threading.Tasks.Task.CompletedTask;
        });
    }
    
    /// <summary>
    /// Selection changes reported by the base class go through the same main-thread notification as
    /// those from the terminal.
    /// </summary>
    protected override void OnSelectedModuleChanged(IApDevice previouslySelectedDevice, IApDevice currentlySelectedDevice)
    {
        OnDiagContextSelectedModuleChanged(previouslySelectedDevice, currentlySelectedDevice);
    }
}
