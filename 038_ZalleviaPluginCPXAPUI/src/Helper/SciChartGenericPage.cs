/*
 * Generic plugin page that passes every constructor argument unchanged to the base page. When
 * registering its messenger, it also hands that messenger to the chart initializer. Being sealed,
 * it cannot be overridden further.
 */
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using System;

namespace Zallevia.Plugin.CPX_AP.UI.Helper
{
    public sealed class SciChartGenericPage<TView, TViewModel> : GenericPluginPage<TView, TViewModel>
        where TView : PageViewBase, new()
        where TViewModel : PageViewModelBase, new()
    {
        public SciChartGenericPage(string name, string pageKey, Func<string> helpFileName, string fullQualifiedHelpPageName, Action<object> resolveNeeds, bool keepActiveOnSuspended = false)
            : base(name, pageKey, helpFileName, fullQualifiedHelpPageName, resolveNeeds, keepActiveOnSuspended)
        {
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);

            // Runs after the base call, so the base registration is done before chart setup
            // begins.
            SciChartInitializer.Initialize(messenger);
        }
    }
}
