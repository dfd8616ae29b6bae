/*
 * Builds a diagnosis workspace by overriding three hooks of WorkspaceBase. One hook creates its
 * toolbar menu. One adds a page navigation sidebar on the left and a virtual assistant sidebar on
 * the right. One registers five pages. Each page is first added to the page manager and then
 * linked in the page navigation, so links appear in the order the pages are registered. The help
 * file name sits in a field, and every page reaches it through a lambda.
 */
using System;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus;
using Zallevia.Plugin.IOLink.Common.Navigation;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.UI.Pages.ViewModels;
using Zallevia.Plugin.IOLink.UI.Pages.Views;
using Zallevia.Plugin.IOLink.UI.ToolBarMenus;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.PlugInSide.ToolView;

namespace Zallevia.Plugin.IOLink.UI.Workspaces
{
    public class DiagnosisWorkspace : WorkspaceBase
    {
        /// <summary>
        /// The key of the workspace's context (the navigation key of its help).
        /// </summary>
        public const string ContextKeyName = NavigationResources.NavigationKeys.DiagnosisNavigationKey;

        /// <summary>
        /// Shared by all five pages; each page gets a lambda that reads this field from the
        /// instance instead of a copied string.
        /// </summary>
        private readonly String HelpFileName = HelpResources.FileName;
        /// <summary>
        /// Passes every argument to the base constructor unchanged; the class keeps no state of its
        /// own beyond the help file name.
        /// </summary>
        public DiagnosisWorkspace(Action<Object> resolveNeeds, String contextName, String contextKey)
            : base(resolveNeeds, contextName, contextKey)
        { }

        /// <summary>
        /// Pairs the diagnosis toolbar view with its view model in a generic menu, handing the
        /// resolveNeed delegate through unchanged.
        /// </summary>
        protected override IToolbarMenu CreateMenu(Action<Object> resolveNeed)
        {
            return new GenericToolbarMenu<DiagnosisToolbarMenuView, DiagnosisToolbarMenuViewModel>(resolveNeed);
        }

        protected override void InitializeSidebars(ISidebarManager leftSidbarManager, ISidebarManager rightSidbarManager, Action<Object> resolveNeeds)
        {
            // The left sidebar shows the shared NavigationView under a localized title and is
            // visible from the start.
            Sidebar pageNavigationSidebar = new Sidebar
            {
                Name = LocalizedTexts.DiagnosisPagesNavigationSidebarTitle,
                IconKey = "equalizer",
                Content = ViewReferences.NavigationView,
                IsVisible = true,
            };

            leftSidbarManager.AddSidebar(pageNavigationSidebar);

            // Unlike the navigation sidebar, this title is a fixed English string rather than a
            // localized text.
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
            // Every page is built the same way: a localized title, a fixed page key string, the
            // help file lambda, a help key and the resolver. The page is then added to the page
            // manager and linked in the navigation.
            var pageDeviceState = new GenericPluginPage<DeviceStatePageView, DeviceStatePageViewModel>(LocalizedTexts.DeviceStatePageTitle, "DeviceStatePage", () => HelpFileName, HelpResources.Keys.DeviceStatePageHelpKey, resolveNeeds);
            pageManager.AddPage(pageDeviceState);
            pageNavigation.AddPageLink(new PluginPageLink(pageDeviceState));

            var tracepage = new GenericPluginPage<TraceConfigurationPageView, TraceConfigurationPageViewModel>(LocalizedTexts.TraceConfigurationPageTitle, "TraceConfigurationPage", () => HelpFileName, Zallevia.Plugin.IOLink.Common.Navigation.HelpResources.Keys.TraceConfigurationPageHelpKey, resolveNeeds);
            pageManager.AddPage(tracepage);
            pageNavigation.AddPageLink(new PluginPageLink(tracepage));

            var tracePageDisplayPage = new GenericPluginPage<TraceDisplayPageView, TraceDisplayPageViewModel>(LocalizedTexts.TraceDisplayPageTitle, "TraceDisplayPage", () => HelpFileName, Zallevia.Plugin.IOLink.Common.Navigation.HelpResources.Keys.TraceDisplayPageHelpKey, resolveNeeds);
            pageManager.AddPage(tracePageDisplayPage);
            pageNavigation.AddPageLink(new PluginPageLink(tracePageDisplayPage));
            // Only the trace display page has its view model created and initialized here, before
            // anyone opens it. The async call is not awaited, so setup returns while it runs. The
            // null-conditional skips the call when no view model comes back.
            tracePageDisplayPage.GetOrCreateViewModel()?.InitializeAsync();

            // The page key "CommandLine" does not follow the class name, so any lookup of this
            // page by key must use that exact string.
            var commandLine = new GenericPluginPage<ConsolePageView, ConsolePageViewModel>(LocalizedTexts.ConsolePageTitle, "CommandLine", () => HelpFileName, Zallevia.Plugin.IOLink.Common.Navigation.HelpResources.Keys.CiConsolePageHelpKey, resolveNeeds);
            pageManager.AddPage(commandLine);
            pageNavigation.AddPageLink(new PluginPageLink(commandLine));

            var iodd = new GenericPluginPage<IODDPageView, IODDPageViewModel>(LocalizedTexts.IODDPageTitle, "IODDPage", () => HelpFileName, HelpResources.Keys.IODDPageHelpKey, resolveNeeds);
            pageManager.AddPage(iodd);
            pageNavigation.AddPageLink(new PluginPageLink(iodd));
        }
    }
}
