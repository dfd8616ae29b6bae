/*
 * Provides a plug-in page whose view and view model are each created from a type argument through
 * its parameterless constructor, filling in the base-class creation hooks. The view model receives
 * the page's help file settings when it is built, and the page's parameter addresses are collected
 * from the view model type rather than from an instance.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using System;
using System.Runtime.CompilerServices;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages
{
    public class GenericPluginPage<TView, TViewModel> : PageBase
        where TView : PageViewBase, new()
        where TViewModel : PageViewModelBase, new()
    {
        public GenericPluginPage(
            string name, string pageKey
            , Func<string> helpFileName = null
            , string fullQualifiedHelpPageName = null
            , Action<object> resolveNeeds = null, bool keepActiveOnSuspended = false)
            : base(name, pageKey, helpFileName, fullQualifiedHelpPageName, resolveNeeds, keepActiveOnSuspended)
        {
        }

        protected override PageViewBase CreatePageView()
        {
            // A fresh view instance is created on every call, and nothing is cached here.
            return new TView();
        }

        protected override IPageViewModel CreatePageViewModel()
        {
            var viewModel = new TViewModel
            {
                HelpFileName = HelpFileName,
                FullQualifiedHelpPageName = FullQualifiedHelpPageName,
            };

            return viewModel;
        }

        public override System.Collections.Generic.IEnumerable<string> GetParameterAddresses()
        {
            return GetAllEssentialAddressStrings(typeof(TViewModel));
        }
    }
}
