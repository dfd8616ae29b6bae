/*
 * Defines a debug workspace for the IO-Link plug-in. Its overrides supply a debug toolbar menu, a
 * left sidebar holding the navigation view, and six debug pages. Each page is created from a
 * generic view and view model pair, added to the page manager and then linked in the page
 * navigation, in that order. All pages share one help file name, read through a lambda. The
 * parameter list page is also registered as the page manager's all-parameters page.
 */
using System;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterListPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus;
using Zallevia.Plugin.IOLink.UI.DummyPages;
using Zallevia.Plugin.IOLink.UI.Pages.ViewModels;
using Zallevia.Plugin.IOLink.UI.ToolBarMenus;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DeviceDescriptionPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.MessengerDebugPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterWrapperManagerDebugPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.CustomDialogManagerDebugPage;
using Zallevia.Plugin.IOLink.Common.Navigation;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.MethodListPage;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterAndMethodListPage;
using Zallevia.Plugin.IOLink.Localization;

namespace Zallevia.Plugin.IOLink.UI.Workspaces
{

    /// <summary>
    /// Debug context.
    /// </summary>
    public class DebugWorkspace : WorkspaceBase
    {
        /// <summary>
        /// Set once per instance from HelpResources. The page lambdas read this field each time
        /// they are called, not when they are created.
        /// </summary>
        private string HelpFileName = HelpResources.FileName;


        #region Constructor

        /// <summary>
        /// Fixed page titles, not taken from LocalizedTexts, unlike the sidebar title below.
        /// </summary>
        private const string DebugOptionalDeviceDescriptionTitle = "DEBUG OptionalDeviceDescription";
        private const string DebugMessengerTitle = "DEBUG Messenger";
        private const string DebugParameterWrapperManagerTitle = "DEBUG ParameterWrapperManager";
        private const string DebugDialogManagerTitle = "DEBUG DialogManager";
        private const string MethodListTitle = "Method List";
        /// <summary>
        /// Used as the title of the parameter-and-method list page that becomes
        /// AllParametersPageKey.
        /// </summary>
        private const string ParameterListTitle = "TraceChannel List";

        /// <summary>
        /// Initializes a new instance of the <see cref="DebugWorkspace"/> class.
        /// </summary>
        /// <param name="resolveNeeds">The delegate used to resolve needs.</param>
        /// <param name="contextName">The display name of the context.</param>
        /// <param name="contextKey">The context key.</param>
        public DebugWorkspace(Action<object> resolveNeeds, string contextName, string contextKey)
            : base(resolveNeeds, contextName, contextKey)
        {
        }

        #endregion

        /// <summary>
        /// Creates the menu.
        /// </summary>
        /// <param name="resolveNeed">The resolve need.</param>
        /// <returns>Instance of the toolbar menu.</returns>
        protected override Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces.IToolbarMenu CreateMenu(Action<object> resolveNeed)
        {
            // The toolbar is a generic menu over the debug view and view model pair, with
            // resolveNeed passed on so the menu can resolve its own needs.
            return new GenericToolbarMenu<DebugToolbarMenuView, DebugToolbarMenuViewModel>(resolveNeed);
        }

        /// <summary>
        /// Initializes the sidebars.
        /// </summary>
        /// <param name="leftSidbarManager">The left sidebar manger.</param>
        /// <param name="rightSidbarManager">The right sidebar manger.</param>
        /// <param name="resolveNeeds">The resolve needs delegate.</param>
        protected override void InitializeSidebars(Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces.ISidebarManager leftSidbarManager, Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces.ISidebarManager rightSidbarManager, Action<object> resolveNeeds)
        {
            // Shown immediately because IsVisible is true; its content is the shared navigation
            // view reference.
            var pagesSidebar = new Sidebar
            {
                Name = LocalizedTexts.DebugPagesNavigationSidebarTitle,
                IconKey = "equalizer",
                Content = ViewReferences.NavigationView,
                IsVisible = true
            };

            // Only the left manager is used here; this workspace adds nothing to the right sidebar
            // manager.
            leftSidbarManager.AddSidebar(pagesSidebar);
        }

        /// <summary>
        /// Initializes the page navigation.
        /// </summary>
        /// <param name="pageNavigation">The page navigation</param>
        /// <param name="pageManager">The page manager.</param>
        /// <param name="resolveNeeds">The resolve needs delegate.</param>
        protected override void InitializePageNavigation(Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.PluginPageNavigation pageNavigation, Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces.IPageManager pageManager, Action<object> resolveNeeds)
        {
            // Arguments are title, page key, help file getter, help topic key and needs resolver;
            // every page below follows this pattern.
            var sampleOptionalDevicePage = new GenericPluginPage<DeviceDescriptionPageView, TestDeviceDescriptionPageViewModel>(
                                    DebugOptionalDeviceDescriptionTitle,
                                    "OptionalDeviceDescriptionPage",
                                    () => HelpFileName,
                                    HelpResources.Keys.DebugOptionalDeviceDescriptionPageHelpKey,
                                    resolveNeeds);

            // Each page is added to the manager before its link is added to the navigation.
            pageManager.AddPage(sampleOptionalDevicePage);

            pageNavigation.AddPageLink(new PluginPageLink(sampleOptionalDevicePage));


            var sampleMessengerPage = new GenericPluginPage<MessengerDebugPageView, MessengerDebugPageViewModel>(
                                        DebugMessengerTitle,
                                        "MessengerPage",
                                        () => HelpFileName,
                                        HelpResources.Keys.DebugMessengerPageHelpKey,
                                        resolveNeeds);

            pageManager.AddPage(sampleMessengerPage);

            pageNavigation.AddPageLink(new PluginPageLink(sampleMessengerPage));


            var sampleParameterWrapperManagerPage
                = new GenericPluginPage<ParameterWrapperManagerDebugPageView, ParameterWrapperManagerDebugPageViewModel>(
                DebugParameterWrapperManagerTitle,
                "ParameterWrapperManagerPage",
                () => HelpFileName,
                HelpResources.Keys.DebugParameterWrapperManagerPageHelpKey,
                resolveNeeds);

            pageManager.AddPage(sampleParameterWrapperManagerPage);

            pageNavigation.AddPageLink(new PluginPageLink(sampleParameterWrapperManagerPage));

            // Same add-then-link sequence, this time for the dialog manager debug page.
            var dialogManagerPage = new GenericPluginPage<DialogManagerDebugPageView, TestCustomDialogManagerDebugPageViewModel>(
                DebugDialogManagerTitle,
                "DialogManagerPage",
                () => HelpFileName,
                HelpResources.Keys.DebugDialogManagerPageHelpKey,
                resolveNeeds);
            pageManager.AddPage(dialogManagerPage);

            pageNavigation.AddPageLink(new PluginPageLink(dialogManagerPage));

            var samplesampleMethodListPage
                = new GenericPluginPage<MethodListPageView, IOLinkMethodListPageViewModel>(
                    MethodListTitle,
                    "MethodlistPage",
                    () => HelpFileName,
                    HelpResources.Keys.DebugMethodListPageHelpKey,
                    resolveNeeds);

            pageManager.AddPage(samplesampleMethodListPage);

            pageNavigation.AddPageLink(new PluginPageLink(samplesampleMethodListPage));

            var samplesampleParameterListPage
                = new GenericPluginPage<ParameterAndMethodListPageView, IOLinkParameterListPageViewModel>(
                    ParameterListTitle,
                    "ParameterList",
                    () => HelpFileName,
                    HelpResources.Keys.DebugParameterListPageHelpKey,
                    resolveNeeds);

            pageManager.AddPage(samplesampleParameterListPage);
            
            // Must follow AddPage so the key refers to a page the manager already holds; it marks
            // this page as the all-parameters page.
            pageManager.AllParametersPageKey = samplesampleParameterListPage.PageKey;

            // Last link added, so this page is last in the navigation order.
            pageNavigation.AddPageLink(new PluginPageLink(samplesampleParameterListPage));
        }
    }
}
