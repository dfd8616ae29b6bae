using System;
using System.Reflection;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Charts;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    /// <summary>
    ///     Page to exhibit the charts of the diagnosis.
    /// </summary>
    /// <typeparam name="TViewModel">The type of view model of the diagnosis.</typeparam>
    internal class OverviewPage<TViewModel> : PageBase where TViewModel : OverviewViewModel, new()
    {
        #region Fields

        private readonly ApAnalysisData _data;
        private PageViewBase _internalView;

        #endregion

        #region Constructor and destructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="OverviewPage{TViewModel}" /> class.
        /// </summary>
        /// <param name="name">The name of the page. This could be shown as the header of the page.</param>
        /// <param name="pageKey">The key of the page to be unique.</param>
        /// <param name="helpFileName">The help file name for context sensitive help.</param>
        /// <param name="fullQualifiedHelpPageName">
        ///     The full qualified name of the help page within the help file for context
        ///     sensitive help.
        /// </param>
        /// <param name="resolveNeeds">The action to resolve dependency on the page view model.</param>
        /// <param name="data">The analysis data of the diagnosis.</param>
        /// <param name="keepActiveOnSuspended">
        ///     A value indicating whether the page should still remain active even if it is
        ///     suspended.
        /// </param>
        public OverviewPage(string name, string pageKey, Func<string> helpFileName, string fullQualifiedHelpPageName,
            Action<object> resolveNeeds, ApAnalysisData data, bool keepActiveOnSuspended = false)
            : base(name, pageKey, helpFileName, fullQualifiedHelpPageName, resolveNeeds, keepActiveOnSuspended)
        {
            _data = data;
        }

        #endregion

        #region Methods

        protected override PageViewBase CreatePageView()
        {
            _internalView = new OverviewView();
            return _internalView;
        }

        /// <summary>
        /// Help names are set and dependencies resolved before Initialise, so they are in place
        /// while the charts are built from the analysis data.
        /// </summary>
        protected override IPageViewModel CreatePageViewModel()
        {
            var viewModel = new TViewModel();
            viewModel.HelpFileName = HelpFileName;
            viewModel.FullQualifiedHelpPageName = FullQualifiedHelpPageName;
            ResolveNeeds(viewModel);
            viewModel.Initialise(_data);

            return viewModel;
        }

        /// <summary>
        /// Base disposal runs first, then the view model is disposed explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            
            if (ViewModel is OverviewViewModel viewModelDisposable)
            {
                viewModelDisposable.Dispose();
            }
            // The base class's private view and view model fields are cleared by reflection so the
            // page no longer holds them after disposal; if a field is not found, the
            // null-conditional skips it.
            typeof(PageBase).GetField("_view", BindingFlags.NonPublic | BindingFlags.Instance)
                ?.SetValue(this,null);
            typeof(PageBase).GetField("_viewModel", BindingFlags.NonPublic | BindingFlags.Instance)
                ?.SetValue(this,null);
        }

        #endregion
    }
}
