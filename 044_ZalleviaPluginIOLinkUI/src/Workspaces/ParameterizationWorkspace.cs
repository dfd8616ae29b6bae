/*
 * Builds the parameterization workspace, whose page list depends partly on the data model it is
 * given. Because it implements INeedDataModels, it gets a DataModels delegate from outside. Page
 * setup reads the first data model through that delegate to decide whether to include the
 * connection page and the device control page. The toolbar menu and the three sidebars are fixed.
 * The parameter list page is registered last and its key is stored as the page manager's
 * all-parameters page.
 */
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterAndMethodListPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus;
using Zallevia.Plugin.IOLink.Common.Navigation;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.UI.Pages.ViewModels;
using Zallevia.Plugin.IOLink.UI.Pages.Views;
using Zallevia.Plugin.IOLink.UI.ToolBarMenus;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.IOLink.UI.Workspaces
{
    public class ParameterizationWorkspace : WorkspaceBase, INeedDataModels
    {
        /// <summary>
        /// The key of the workspace's context (the navigation key of its help).
        /// </summary>
        public const string ContextKeyName = NavigationResources.NavigationKeys.ParameterizationNavigationKey;

        /// <summary>
        /// Shared by every page through lambdas that read this field when a page asks for its help
        /// file.
        /// </summary>
        private readonly String HelpFileName = HelpResources.FileName;
        /// <summary>
        /// Evaluated again on each read: it invokes DataModels and takes only the first entry. The
        /// result is null when the sequence is null or empty, or when the first entry is not an
        /// IoddDataModel.
        /// </summary>
        private IoddDataModel IoddDataModel => DataModels.Invoke()?.FirstOrDefault() as IoddDataModel;

        public ParameterizationWorkspace(Action<Object> resolveNeeds, String contextName, String contextKey)
            : base(resolveNeeds, contextName, contextKey)
        {

        }

        /// <summary>
        /// Stored as a delegate, so the models are fetched each time IoddDataModel is read rather
        /// than once at construction.
        /// </summary>
        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        /// <summary>
        /// Pairs the parameterization toolbar view with its view model, passing resolveNeed through
        /// unchanged.
        /// </summary>
        protected override IToolbarMenu CreateMenu(Action<Object> resolveNeed)
        {
            return new GenericToolbarMenu<ParameterizationToolbarMenuView, ParameterizationToolbarMenuViewModel>(resolveNeed);
        }

        protected override void InitializeSidebars(ISidebarManager leftSidbarManager, ISidebarManager rightSidbarManager, Action<Object> resolveNeeds)
        {
            Sidebar pageNavigationSidebar = new Sidebar
            {
                Name = LocalizedTexts.ParameterPagesNavigationSidebarTitle,
                IconKey = "equalizer",
                Content = ViewReferences.NavigationView,
                IsVisible = true,
            };

            leftSidbarManager.AddSidebar(pageNavigationSidebar);

            // Two sidebars go to the right manager, item details first and then the virtual
            // assistant, in the order of these AddSidebar calls.
            Sidebar itemDetailSidebar = new Sidebar
            {
                Name = LocalizedTexts.ItemDetailSidbarHeader,
                IconKey = "files-empty2",
                Content = ViewReferences2.ItemDetailSidebarView,
                IsVisible = true
            };
            rightSidbarManager.AddSidebar(itemDetailSidebar);

            Sidebar virtualAssistantsidebar = new Sidebar
            {
                Name = "Virtual Assistant",
                IconKey = "artificial-intelligence_16px",
                Content = ViewReferences3.VirtualAssistantSidebarView,
                IsVisible = true
            };
            rightSidbarManager.AddSidebar(virtualAssistantsidebar);
        }

        protected override void InitializePageNavigation(PluginPageNavigation pageNavigation, IPageManager pageManager, Action<Object> resolveNeeds)
        {
            // Pages are linked in this order: Device, Connection (when included), Process Data,
            // Device Control (when included), IO-Link, Parameter List.
            var pageDevice = new GenericPluginPage<DevicePageView, DevicePageViewModel>(LocalizedTexts.DevicePageTitle, "Device", () => HelpFileName, HelpResources.Keys.DevicePageHelpKey, resolveNeeds);
            pageManager.AddPage(pageDevice);
            pageNavigation.AddPageLink(new PluginPageLink(pageDevice));

            // The connection page is left out only when the main data source file's schema version
            // is exactly "IODD_1.0.1". If there is no data source files meta info or no main file,
            // the null result differs from the string, so the page is included. The model is cast
            // to DataModel to reach ProductDefinition.
            if ((this.IoddDataModel as Zallevia.Commissioning.DataModel.DataModel).ProductDefinition.ProductMetaInfos.OfType<ProductMetaInfoDataSourceFiles>().FirstOrDefault()?.MetaInfoMainDataSourceFile?.SchemaVersion != "IODD_1.0.1")
            {
                var pageConnection = new GenericPluginPage<ConnectionPageView, ConnectionPageViewModel>(LocalizedTexts.ConnectionPageTitle, "Connection", () => HelpFileName, HelpResources.Keys.ConnectionPageHelpKey, resolveNeeds);
                pageManager.AddPage(pageConnection);
                pageNavigation.AddPageLink(new PluginPageLink(pageConnection));
            }

            var pageProcessData = new GenericPluginPage<ProcessDataPageView, ProcessDataPageViewModel>(LocalizedTexts.ProcessDataPageTitle, "ProcessDataPage", () => HelpFileName, HelpResources.Keys.ProcessDataPageHelpKey, resolveNeeds);
            pageManager.AddPage(pageProcessData);
            pageNavigation.AddPageLink(new PluginPageLink(pageProcessData));

            // Included only when the model lists at least one method definition. A null model or
            // null definitions give false through ?? false. For example, a model with zero method
            // definitions makes Any() false, and the page is skipped.
            if ((this.IoddDataModel as Zallevia.Commissioning.DataModel.DataModel)?.GetMethodDefinitions()?.Any() ?? false)
            {
                var pageDeviceControl = new GenericPluginPage<DeviceControlPageView, DeviceControlPageViewModel>(LocalizedTexts.DeviceControlPageTitle, "DeviceControl", () => HelpFileName, HelpResources.Keys.DeviceControlPageHelpKey, resolveNeeds);
                pageManager.AddPage(pageDeviceControl);
                pageNavigation.AddPageLink(new PluginPageLink(pageDeviceControl));
            }

            var pageIOLink = new GenericPluginPage<IOLinkPageView, IOLinkPageViewModel>(LocalizedTexts.IOLinkPageTitle, "IOLinkPage", () => HelpFileName, HelpResources.Keys.IOLinkPageHelpKey, resolveNeeds);
            pageManager.AddPage(pageIOLink);
            pageNavigation.AddPageLink(new PluginPageLink(pageIOLink));

            // Uses the shared ParameterAndMethodListPageView together with the plugin's own
            // IOLinkParameterListPageViewModel.
            var pageParameterList = new GenericPluginPage<ParameterAndMethodListPageView, IOLinkParameterListPageViewModel>(LocalizedTexts.ParameterListPageTitle, "ParameterList", () => HelpFileName, HelpResources.Keys.ParameterListPageHelpKey, resolveNeeds);
            pageManager.AddPage(pageParameterList);
            // The key is read from the page object after the page is added to the manager and
            // stored as the manager's all-parameters page key.
            pageManager.AllParametersPageKey = pageParameterList.PageKey;
            pageNavigation.AddPageLink(new PluginPageLink(pageParameterList));
        }

    }
}
