/*
 * Builds the parameter-export workspace, whose pages all come from
 * RockwellParamManager.GetRockwellParamPage. The toolbar uses the ParamCtx menu. Navigation adds
 * the Rockwell parameter page only when at least one device is an AP master device type, and then
 * registers it without adding a navigation link. Device links wrap a page from the same manager,
 * with the device's needs resolved. Selection changes are ignored. RockwellParamManager must be
 * set through INeedRockwellParamManager before navigation is built or device links are created.
 */
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.UI.PageLinks;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx;
using Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx;
using System;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces;

internal class ExportParameterWorkspace : StandardWorkspaceBase, INeedRockwellParamManager
{
    public ExportParameterWorkspace(Action<object> resolveNeeds, IModuleConfigurationSerializer moduleConfigurationSerializer, string contextName, string contextKey, Action<IPluginPage> updateHelpKey)
        : base(resolveNeeds, moduleConfigurationSerializer, contextName, contextKey, updateHelpKey)
    {
    }

    protected override string NavigationSidebarName { get; }
    public IRockwellParamManager RockwellParamManager { get; set; }

    protected override IToolbarMenu CreateMenu(Action<object> resolveNeed)
    {
        return new GenericToolbarMenu<ParamCtxToolbarMenuView, ParamCtxToolbarMenuViewModel>(resolveNeed);
    }

    protected override void InitializePageNavigation(Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.PluginPageNavigation pageNavigation, IPageManager pageManager, Action<object> resolveNeeds)
    {
        base.InitializePageNavigation(pageNavigation, pageManager, resolveNeeds);
        // With no devices, or with none of AP master type, only the base pages are added.
        if (DeviceManager.Value.Devices.Any(r => r.IsApMasterDeviceType))
        {
            var rockwellParamPage = RockwellParamManager.GetRockwellParamPage();
            // The page is registered with the page manager only; no link is added to
            // pageNavigation.
            pageManager.AddPage(rockwellParamPage);
        }
    }

    protected override void OnSelectedModuleChanged(IApDevice previouslySelectedDevice, IApDevice currentlySelectedDevice)
    {
        //no need to do anything in this context
    }

    protected override PluginPageLink CreateDevicePageLink(IApDevice device, Action<object> resolveNeeds)
    {
        // Each call asks the manager for the page and binds it to this device through
        // ResolveNeedsIncludingDevice before wrapping it in a DevicePageLink.
        var page = RockwellParamManager.GetRockwellParamPage();
        ResolveNeedsIncludingDevice(page, device);
        return new DevicePageLink(page, device);
    }

}
