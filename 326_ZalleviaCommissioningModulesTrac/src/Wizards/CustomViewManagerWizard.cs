/*
 * Builds a one-page popup wizard whose only page is a custom view manager view model made from the
 * given parent name and view manager. Both wizard hooks are empty, so this class only assembles
 * the page list.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    using System.Collections.ObjectModel;
    using Common.UI.WPF.PopupWizard;
    using Common.UI.WPF.PopupWizard.Interfaces;
    using Trace.Interfaces;
    using ViewModels;

    /// <summary>
    /// CustomViewManagerWizard
    /// </summary>
    public class CustomViewManagerWizard : BaseWizard
    {
        private readonly ObservableCollection<IWizardViewModel> _wizardViewModels = new ObservableCollection<IWizardViewModel>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomViewManagerWizard"/> class.
        /// </summary>
        /// <param name="parentName"></param>
        /// <param name="viewManager"></param>
        public CustomViewManagerWizard(string parentName, ICustomViewManager viewManager)
        {
            // The page is added before the collection is assigned, so WizardViewModels already
            // holds the single page when it is set.
            _wizardViewModels.Add(new TraceRecordCustomViewManagerWizardViewModel(parentName, viewManager));
            WizardViewModels = _wizardViewModels;
        }

        protected override void AfterCurrentWizardViewModelChanged()
        {
        }

        protected override void Apply()
        {
        }
    }
}
