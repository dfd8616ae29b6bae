/*
 * Builds the debug workspace: a toolbar menu, one left navigation sidebar, and a page tree of
 * fixed debug pages plus, per device, a parameter list, an optional device description and a
 * voltage measurement page. InitializePageNavigation lets the base class build its navigation
 * first, then removes the terminal page link and appends the debug pages. For AP_I or undefined
 * plugin types it builds the first device's subtree itself, and it adds the side-loading page only
 * when side-loading is ready. Selected-module changes are relayed to the messenger on the main
 * thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterWrapperManagerDebugPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.CustomDialogManagerDebugPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DeviceDescriptionPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.MessengerDebugPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterListPage;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Apdds;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.UI.PageLinks;
using Zallevia.Plugin.CPX_AP.UI.ViewModels;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx;
using Zallevia.Plugin.CPX_AP.UI.Views.DebugCtx;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces;

internal class DebugWorkspace : StandardWorkspaceBase, INeedRockwellParamManager
{
	/// <summary>
	/// Holds no state of its own; every argument goes straight to the base workspace.
	/// </summary>
	public DebugWorkspace(Action<object> resolveNeeds, IModuleConfigurationSerializer moduleConfigurationSerializer, string contextName, string contextKey, Action<IPluginPage> updateHelpKey)
		: base(resolveNeeds, moduleConfigurationSerializer, contextName, contextKey, updateHelpKey)
	{
	}

	protected override IToolbarMenu CreateMenu(Action<object> resolveNeed)
	{
		// The resolveNeed delegate is handed to the menu, so the menu's view model can get its
		// dependencies from the same resolver as the pages.
		return new GenericToolbarMenu<DebugCtxToolbarMenuView, DebugCtxToolbarMenuViewModel>(resolveNeed);
	}

	protected override void InitializeSidebars(ISidebarManager leftSidebarManager, ISidebarManager rightSidebarManager, Action<object> resolveNeeds)
	{
		// Uses the same localized name that NavigationSidebarName returns, so the two stay in
		// step. Only the left manager receives a sidebar; the right one is left untouched.
		ISidebar value = new Sidebar
		{
			Name = LocalizedTexts.CPX_AP_CtxDiagNavSidebar_Name,
			Content = ViewReferences.NavigationView,
			IsVisible = true
		};
		leftSidebarManager.AddSidebar(value);
	}

	protected override void InitializePageNavigation(Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.PluginPageNavigation pageNavigation, IPageManager pageManager, Action<object> resolveNeeds)
	{
		// The base call must run first, because TerminalPage and the PageNavigation links it
		// filters below exist only after the base has built them.
		base.InitializePageNavigation(pageNavigation, pageManager, resolveNeeds);
		if (base.TerminalPage != null)
		{
			(base.TerminalPage.GetOrCreateViewModel() as TerminalViewModel).DeviceManager = null;
			// The link is matched by the view GUID of its page content, not by object reference,
			// so any link showing the same view is found.
			IPageLink pageLink = base.PageNavigation.Links.FirstOrDefault((IPageLink x) => object.Equals(x.Page.Content.ViewGuid, base.TerminalPage.Content.ViewGuid));
			// Removal happens only when a link was found and it is a PluginPageLink; a missing
			// link leaves navigation unchanged.
			if (pageLink is PluginPageLink pluginPageLink)
			{
				base.PageNavigation.RemovePageLink(pluginPageLink);
			}
		}
		// Each fixed debug page follows the same steps: create it, resolve its needs (skipped when
		// resolveNeeds is null), register it with the page manager, then append an expanded link
		// in this order.
		GenericPluginPage<MessengerDebugPageView, MessengerDebugPageViewModel> genericPluginPage = new GenericPluginPage<MessengerDebugPageView, MessengerDebugPageViewModel>("DEBUG Messenger state", NavigationKeys.MessengerState, null, null, resolveNeeds);
		resolveNeeds?.Invoke(genericPluginPage);
		pageManager.AddPage(genericPluginPage);
		pageNavigation.AddPageLink(new PluginPageLink(genericPluginPage)
		{
			IsExpanded = true
		});
		GenericPluginPage<DialogManagerDebugPageView, DebugCustomDialogManagerPageViewModel> genericPluginPage2 = new GenericPluginPage<DialogManagerDebugPageView, DebugCustomDialogManagerPageViewModel>("DEBUG CustomDialogManager", NavigationKeys.CustomDialogManager, null, null, resolveNeeds);
		resolveNeeds?.Invoke(genericPluginPage2);
		pageManager.AddPage(genericPluginPage2);
		pageNavigation.AddPageLink(new PluginPageLink(genericPluginPage2)
		{
			IsExpanded = true
		});
		GenericPluginPage<ParameterWrapperManagerDebugPageView, ParameterWrapperManagerDebugPageViewModel> genericPluginPage3 = new GenericPluginPage<ParameterWrapperManagerDebugPageView, ParameterWrapperManagerDebugPageViewModel>("DEBUG ParameterWrapperManager", NavigationKeys.ParameterWrapperManager, null, null, resolveNeeds);
		resolveNeeds?.Invoke(genericPluginPage3);
		pageManager.AddPage(genericPluginPage3);
		pageNavigation.AddPageLink(new PluginPageLink(genericPluginPage3)
		{
			IsExpanded = true
		});
		GenericPluginPage<DebugCICommandsView, DebugCICommandsPageViewModel> genericPluginPage4 = new GenericPluginPage<DebugCICommandsView, DebugCICommandsPageViewModel>("CI Command", NavigationKeys.CICommand, null, null, resolveNeeds);
		resolveNeeds?.Invoke(genericPluginPage4);
		pageManager.AddPage(genericPluginPage4);
		pageNavigation.AddPageLink(new PluginPageLink(genericPluginPage4)
		{
			IsExpanded = true
		});
		GenericPluginPage<DebugApENGxGenericView, DebugApENGxGenericViewModel> genericPluginPage5 = new GenericPluginPage<DebugApENGxGenericView, DebugApENGxGenericViewModel>("AP/ENGx Generic", NavigationKeys.ApENGxGeneric, null, null, resolveNeeds);
		resolveNeeds?.Invoke(genericPluginPage5);
		pageManager.AddPage(genericPluginPage5);
		pageNavigation.AddPageLink(new PluginPageLink(genericPluginPage5)
		{
			IsExpanded = true
		});
		// An undefined plugin type is handled the same way as AP_I.
		if (PluginTypeManager.Value.Type == ApPluginType.AP_I || PluginTypeManager.Value.Type == ApPluginType.Undefined)
		{
			// Only the first device gets a subtree here. With no devices the method returns at
			// once, so the side-loading page below is also skipped in that case.
			IApDevice apDevice = DeviceManager.Value.Devices.FirstOrDefault();
			if (apDevice == null)
			{
				return;
			}
			// Each child page resolves its needs through a closure over apDevice, so device-bound
			// dependencies reach every page in this subtree.
			DeviceLinkListPageLink devicePageLinkNavigationKey = new DeviceLinkListPageLink(apDevice, NavigationService?.Invoke(), base.ContextKey, apDevice.DisplayName, GetDevicePageLinkNavigationKey(apDevice), null, null, delegate(object needyObject)
			{
				ResolveNeedsIncludingDevice(needyObject, apDevice);
			});
			DevicePageLink devicePageLink = CreateModuleExpertListPageLink(apDevice, delegate(object needyObject)
			{
				ResolveNeedsIncludingDevice(needyObject, apDevice);
			});
			// For each child the order is: attach it to the list link, register its page, then
			// update the help key for that page.
			devicePageLinkNavigationKey.Link.AddChildLink(devicePageLink);
			pageManager.AddPage(devicePageLink.PluginPage);
			base.UpdateHelpKey(devicePageLink.PluginPage);
			PluginPageLink pluginPageLink2 = CreateOptionalDeviceDescriptionPageLink(apDevice, delegate(object needyObject)
			{
				ResolveNeedsIncludingDevice(needyObject, apDevice);
			});
			devicePageLinkNavigationKey.Link.AddChildLink(pluginPageLink2);
			pageManager.AddPage(pluginPageLink2.PluginPage);
			base.UpdateHelpKey(pluginPageLink2.PluginPage);
			DevicePageLink devicePageLink2 = CreateVoltageMeasurementPageLink(apDevice, delegate(object needyObject)
			{
				ResolveNeedsIncludingDevice(needyObject, apDevice);
			});
			devicePageLinkNavigationKey.Link.AddChildLink(devicePageLink2);
			pageManager.AddPage(devicePageLink2.PluginPage);
			base.UpdateHelpKey(devicePageLink2.PluginPage);
			// The parent list page is registered after its three children, and only then is its
			// link put into navigation.
			pageManager.AddPage(devicePageLinkNavigationKey.Link.PluginPage);
			pageNavigation.AddPageLink(devicePageLinkNavigationKey.Link);
		}
		// Without side-loading readiness the method ends here and no side-loading page is created.
		if (!ApddFileConfiguration.IsReadyForSideLoading)
		{
			return;
		}
		GenericPluginPage<DebugSideLoadingView, DebugSideLoadingViewModel> genericPluginPage6 = new GenericPluginPage<DebugSideLoadingView, DebugSideLoadingViewModel>("APDD Side-Loading", NavigationKeys.SideLoading, null, null, resolveNeeds);
		resolveNeeds?.Invoke(genericPluginPage6);
		pageManager.AddPage(genericPluginPage6);
		pageNavigation.AddPageLink(new PluginPageLink(genericPluginPage6)
		{
			IsExpanded = true
		});
	}

	private void OnDebugContextSelectedModuleChanged(IApDevice previouslySelectedDevice, IApDevice currentlySelectedDevice)
	{
		// The message is posted to the main thread and the returned task is not awaited, so the
		// caller continues before the message is sent. If Messenger is null, nothing is sent.
		ApplicationDispatcher.InvokeAsyncOnMainThread(delegate
		{
			// The log text embeds the new device's order code; with a null selection string.Format
			// leaves that part blank.
			base.Messenger?.Send(MessageTypes.DebugContextSelectedModuleChanged, this, new DataChangedMessageArgs<IApDevice>(previouslySelectedDevice, currentlySelectedDevice, LoggingLevel.Trace, string.Format("{0} notifies of selected module changed to {1}", GetType(), currentlySelectedDevice?.OrderCode)));
			return Task.CompletedTask;
		});
	}

	/// <summary>
	/// Only forwards the change so that it reaches the messenger through the main-thread dispatch.
	/// </summary>
	protected override void OnSelectedModuleChanged(IApDevice previouslySelectedDevice, IApDevice currentlySelectedDevice)
	{
		OnDebugContextSelectedModuleChanged(previouslySelectedDevice, currentlySelectedDevice);
	}

	/// <summary>
	/// Builds the same three-child subtree as the AP_I branch, but with the caller's resolveNeeds.
	/// It registers only the children with base.PageManager. The list link's own page is neither
	/// registered nor added to navigation here; the caller gets the link back to do that.
	/// </summary>
	protected override PluginPageLink CreateDevicePageLink(IApDevice device, Action<object> resolveNeeds)
	{
		DeviceLinkListPageLink deviceLinkListPageLink = new DeviceLinkListPageLink(device, NavigationService?.Invoke(), base.ContextKey, device.DisplayName, GetDevicePageLinkNavigationKey(device), null, null, resolveNeeds);
		DevicePageLink devicePageLink = CreateModuleExpertListPageLink(device, resolveNeeds);
		deviceLinkListPageLink.Link.AddChildLink(devicePageLink);
		base.PageManager.AddPage(devicePageLink.PluginPage);
		UpdateHelpKey(devicePageLink.PluginPage);
		PluginPageLink pluginPageLink = CreateOptionalDeviceDescriptionPageLink(device, resolveNeeds);
		deviceLinkListPageLink.Link.AddChildLink(pluginPageLink);
		base.PageManager.AddPage(pluginPageLink.PluginPage);
		UpdateHelpKey(pluginPageLink.PluginPage);
		DevicePageLink devicePageLink2 = CreateVoltageMeasurementPageLink(device, resolveNeeds);
		deviceLinkListPageLink.Link.AddChildLink(devicePageLink2);
		base.PageManager.AddPage(devicePageLink2.PluginPage);
		UpdateHelpKey(devicePageLink2.PluginPage);
		return deviceLinkListPageLink.Link;
	}

	/// <summary>
	/// Must match the sidebar name set in InitializeSidebars.
	/// </summary>
	protected override string NavigationSidebarName => LocalizedTexts.CPX_AP_CtxDiagNavSidebar_Name;

	/// <summary>
	/// The navigation key comes from device.Index, so two devices with the same index would get the
	/// same key.
	/// </summary>
	private DevicePageLink CreateModuleExpertListPageLink(IApDevice device, Action<object> resolveNeeds)
	{
		GenericPluginPage<ParameterListPageView, DebugParameterListPageViewModel> genericPluginPage = new GenericPluginPage<ParameterListPageView, DebugParameterListPageViewModel>("Parameters list", NavigationKeys.GetDeviceExpertListNavigationKey(device.Index), null, null, resolveNeeds);
		// Unlike the debug pages above, this call is not null-conditional, so resolveNeeds must be
		// non-null or a NullReferenceException is thrown.
		resolveNeeds(genericPluginPage);
		return new DevicePageLink(genericPluginPage, device);
	}

	private PluginPageLink CreateOptionalDeviceDescriptionPageLink(IApDevice device, Action<object> resolveNeeds)
	{
		// The passed resolveNeeds only goes to the page constructor. Needs are then resolved
		// through ResolveNeedsIncludingDevice with the device, whatever delegate the caller
		// supplied.
		GenericPluginPage<DeviceDescriptionPageView, DebugDeviceDescriptionPageViewModel> genericPluginPage = new GenericPluginPage<DeviceDescriptionPageView, DebugDeviceDescriptionPageViewModel>("DEBUG Optional device description", NavigationKeys.GetDeviceOptionalDeviceDescriptionNavigationKey(device.Index), null, null, resolveNeeds);
		ResolveNeedsIncludingDevice(genericPluginPage, device);
		return new DevicePageLink(genericPluginPage, device);
	}

	private DevicePageLink CreateVoltageMeasurementPageLink(IApDevice device, Action<object> resolveNeeds)
	{
		// As with the description page, the device is always included when resolving needs, with
		// the key built from device.Index.
		GenericPluginPage<DebugVoltageMeasurementView, DebugVoltageMeasurementViewModel> genericPluginPage = new GenericPluginPage<DebugVoltageMeasurementView, DebugVoltageMeasurementViewModel>("Voltage Measurement", NavigationKeys.GetVoltageMeasurementNavigationKey(device.Index), null, null, resolveNeeds);
		ResolveNeedsIncludingDevice(genericPluginPage, device);
		return new DevicePageLink(genericPluginPage, device);
	}

	/// <summary>
	/// Public setter, so this dependency is assigned from outside after construction rather than
	/// through the constructor.
	/// </summary>
	public IRockwellParamManager RockwellParamManager { get; set; }
}
