// The steps of the closed loop set wizards of this part: one edits a closed loop set's parameters, the other copies a
// set into the active parameters; each is given the set's wrapper and applies on "apply".
using System;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <summary>
    /// Edits the parameters of one closed loop set: the set's values are copied into its edit values when the set is
    /// given, and the edit values go back into the set on <see cref="Apply"/>.
    /// </summary>
    public class WizardClosedLoopSetParametersViewModel : DrivesBaseWizardViewModel
    {
        private ClosedLoopSetWrapper _closedLoopSetWrapper;

        public void Initialise(ILogic logic, Action<IWizardViewModel> prepareNextItemAction)
        {
            base.Initialise(prepareNextItemAction);
            TranslationContainer = logic?.TranslationContainer;
            IsValid = true;
        }

        public ClosedLoopSetWrapper ClosedLoopSetWrapper
        {
            get => _closedLoopSetWrapper;
            set
            {
                _closedLoopSetWrapper = value;
                _closedLoopSetWrapper?.CopyParametersToEdit();
                OnPropertyChanged();
            }
        }

        public void Apply()
        {
            ClosedLoopSetWrapper?.CopyEditToParameters();
        }

        protected override void Reset()
        {
            ClosedLoopSetWrapper?.CopyParametersToEdit();
        }
    }

    /// <summary>
    /// Confirms copying one closed loop set into the active closed loop parameters.
    /// </summary>
    public class WizardClosedLoopSetToActiveParametersViewModel : DrivesBaseWizardViewModel
    {
        private ClosedLoopSetWrapper _closedLoopSetWrapper;

        public void Initialise(ILogic logic, Action<IWizardViewModel> prepareNextItemAction)
        {
            base.Initialise(prepareNextItemAction);
            TranslationContainer = logic?.TranslationContainer;
            IsValid = true;
        }

        public ClosedLoopSetWrapper ClosedLoopSetWrapper
        {
            get => _closedLoopSetWrapper;
            set
            {
                _closedLoopSetWrapper = value;
                OnPropertyChanged();
            }
        }

        public void Apply()
        {
            ClosedLoopSetWrapper?.ApplyClosedLoopSetToActiveParameters();
        }
    }
}
