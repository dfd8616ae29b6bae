/*
 * Builds a one-page wizard for friction compensation parameters and hands the apply step to that
 * page. The constructor asks the subclass for the page through
 * CreateWizardFrictionParameterViewModel, initialises it with the logic, titles it and makes it
 * the only entry of WizardViewModels. Apply then calls the page's Apply. The generic subclass
 * supplies the page by constructing its type argument, so a new page class needs no new wizard
 * class.
 */
using System.Collections.ObjectModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Connection;
using Zallevia.Tool.Drives.Interfaces.Logic.Results;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Gauges;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    /// Provides a wizard that guides the user through friction compensation settings
    /// </summary>
    public abstract class FrictionWizard : DrivesBaseWizard
    {
        #region "    Fields    "

        private ILogic _logic;
        private WizardFrictionParameterViewModel _wizardFrictionParameterViewModel;

        #endregion "    Fields    "

        #region "    Construction    "

        public FrictionWizard(ILogic logic)
        {
            _logic = logic;
            TranslationContainer = logic?.TranslationContainer;

            // This abstract call runs inside the base constructor, before any derived constructor
            // body, so an override must not depend on state that a derived constructor sets.
            _wizardFrictionParameterViewModel = CreateWizardFrictionParameterViewModel();
            _wizardFrictionParameterViewModel.Initialise(logic);
            _wizardFrictionParameterViewModel.Title = Translation.FrictionWizardTitleText;

            WizardViewModels = new ObservableCollection<CommonUIComponents.PopupWizard.WizardPages.IWizardViewModel>
            {
                _wizardFrictionParameterViewModel
            };
        }

        #endregion "    Construction    "

        #region "    Methods    "

        protected abstract WizardFrictionParameterViewModel CreateWizardFrictionParameterViewModel();

        /// <summary>
        /// Calls <see cref="WizardFrictionParameterViewModel.Apply"/> in order to transfer the values to the drive and get its results
        /// </summary>
        protected override void Apply()
        {
            _wizardFrictionParameterViewModel?.Apply();
        }

        #endregion "    Methods    "

        #region Overrides of DrivesBaseWizard

        protected override void AfterCurrentWizardViewModelChanged()
        {
        }

        #endregion
    }

    #region Custom class

    /// <summary>
    /// The new() constraint lets CreateWizardFrictionParameterViewModel build the page with its
    /// parameterless constructor, and the page gets the logic afterwards through Initialise.
    /// </summary>
    public class FrictionWizard<TTypeWizardFrictionParameterViewModel> : FrictionWizard
        where TTypeWizardFrictionParameterViewModel : WizardFrictionParameterViewModel, new ()
    {
        public FrictionWizard(ILogic logic) : base(logic)
        {
        }

        protected override WizardFrictionParameterViewModel CreateWizardFrictionParameterViewModel()
        {
            return new TTypeWizardFrictionParameterViewModel();
        }
    }

    #endregion

}
