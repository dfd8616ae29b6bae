/*
 * Wraps a single WizardClosedLoopSetToActiveParametersViewModel step in a popup wizard for one
 * closed-loop set. The constructor takes the translations from logic, initialises the step with
 * logic and a null second argument, gives it the set wrapper and makes it the only page. Apply
 * forwards to the step's own Apply.
 */
using System.Collections.ObjectModel;
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public class ClosedLoopSetToActiveParametersWizard : DrivesBaseWizard
    {
        private ILogic _logic;
        private WizardClosedLoopSetToActiveParametersViewModel _wizardClosedLoopSetToActiveParametersViewModel;

        public ClosedLoopSetToActiveParametersWizard(ILogic logic, ClosedLoopSetWrapper closedLoopSetWrapper)
        {
            _logic = logic;
            // Null when logic is null, since the null-conditional access skips the lookup.
            TranslationContainer = logic?.TranslationContainer;
            WizardClosedLoopSetToActiveParametersViewModel = new WizardClosedLoopSetToActiveParametersViewModel();
            WizardClosedLoopSetToActiveParametersViewModel.Initialise(logic, null);
            WizardClosedLoopSetToActiveParametersViewModel.ClosedLoopSetWrapper = closedLoopSetWrapper;
            WizardViewModels = new ObservableCollection<IWizardViewModel>() { WizardClosedLoopSetToActiveParametersViewModel};
        }

        public WizardClosedLoopSetToActiveParametersViewModel WizardClosedLoopSetToActiveParametersViewModel
        {
            get => _wizardClosedLoopSetToActiveParametersViewModel;
            set
            {
                _wizardClosedLoopSetToActiveParametersViewModel = value;
                OnPropertyChanged(nameof(WizardClosedLoopSetToActiveParametersViewModel));
            }
        }

        protected override void Apply()
        {
            // Null-conditional, so nothing happens if the property was set to null after
            // construction.
            WizardClosedLoopSetToActiveParametersViewModel?.Apply();
        }

        protected override void AfterCurrentWizardViewModelChanged()
        {

        }
    }
}
