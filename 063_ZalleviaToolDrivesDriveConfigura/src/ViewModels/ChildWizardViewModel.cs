/*
 * Base for the wizard's steps. It passes the next-item action to Initialise and exposes a Parent
 * that the owning wizard assigns. Dispose and Reset do nothing, ShallExecuteNextItemAction returns
 * true unconditionally, and SelectionChanged is a no-op for subclasses to override.
 */
using System;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class ChildWizardViewModel : BaseWizardViewModel
    {
        #region constructor

        public ChildWizardViewModel(Action<IWizardViewModel> prepareNextItemAction)
        {
            Initialise(prepareNextItemAction);
        }


        #endregion

        #region implementations of IWizardStepViewModel

        public IWizard Parent { get; set; }

        public override void Dispose()
        {
            
        }

        protected override void Reset()
        {
        }

        protected override bool ShallExecuteNextItemAction() => true;

        public virtual void SelectionChanged(object selectedObject)
        {
            
        }

        #endregion
    }
}
