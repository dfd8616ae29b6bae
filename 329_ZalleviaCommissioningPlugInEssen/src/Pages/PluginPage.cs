/*
 * A page that hands view and view-model creation to two factories supplied by its creator, and
 * passes every other setting unchanged to the base page.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages
{
    public class PluginPage : PageBase
    {
        private readonly Func<PageViewBase> _onCreatePageView;
        private readonly Func<IPageViewModel> _onCreatePageViewModel;

        public PluginPage(Func<PageViewBase> onCreatePageView, Func<IPageViewModel> onCreatePageViewModel, string name,
                          string pageKey, Func<string> helpFileName, string fullQualifiedHelpPageName,
                          Action<object> resolveNeeds, bool keepActiveOnSuspended = false)
            : base(name, pageKey, helpFileName, fullQualifiedHelpPageName, resolveNeeds, keepActiveOnSuspended)
        {
            // Null factories are rejected here, so the create methods below can call them without
            // checks.
            _onCreatePageView = onCreatePageView ?? throw new ArgumentNullException(nameof(onCreatePageView));
            _onCreatePageViewModel = onCreatePageViewModel ??
                                     throw new ArgumentNullException(nameof(onCreatePageViewModel));
        }

        protected override PageViewBase CreatePageView()
        {
            // The factory runs again each time the base page asks for a view. Whether it returns a
            // new or a shared instance is up to the caller.
            return _onCreatePageView();
        }

        protected override IPageViewModel CreatePageViewModel()
        {
            return _onCreatePageViewModel();
        }
    }
}
