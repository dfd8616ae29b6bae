/*
 * Hosts one WizardClosedLoopSetParametersViewModel step for a closed-loop set in a popup wizard.
 * The constructor initialises the step with logic, assigns the set wrapper and makes it the only
 * page. Apply forwards to the step's Apply.
 */
using System.Collections.ObjectModel;
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public class ClosedLoopSetWizard : DrivesBaseWizard
    {
        private ILogic _logic;
        private WizardClosedLoopSetParametersViewModel _wizardClosedLoopSetParametersViewModel;

        public ClosedLoopSetWizard(ILogic logic, ClosedLoopSetWrapper closedLoopSetWrapper)
        {
            _logic = logic;
            TranslationContainer = logic?.TranslationContainer;
            _wizardClosedLoopSetParametersViewModel = new WizardClosedLoopSetParametersViewModel();
            _wizardClosedLoopSetParametersViewModel.Initialise(logic, null);
            _wizardClosedLoopSetParametersViewModel.ClosedLoopSetWrapper = closedLoopSetWrapper;
            WizardViewModels = new ObservableCollection<IWizardViewModel>() { _wizardClosedLoopSetParametersViewModel };
        }

        public WizardClosedLoopSetParametersViewModel WizardClosedLoopSetParametersViewModel
        {
            get => _wizardClosedLoopSetParametersViewModel;
            set
            {
                // No PropertyChanged is raised here, so bindings are not told when the step is
                // replaced.
                _wizardClosedLoopSetParametersViewModel = value;
            }
        }

        protected override void Apply()
        {
            // Uses the same field that the property wraps, so a step assigned through the property
            // is the one applied; a null step is skipped.
            _wizardClosedLoopSetParametersViewModel?.Apply();
        }

        protected override void AfterCurrentWizardViewModelChanged()
        {

        }
    }
}
