/*
 * Wizard view model that passes its constructor action to the base Initialise and always lets the
 * next-item action run, while its dispose, reset and selection hooks do nothing here and can be
 * overridden.
 */
using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using System;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards
{
    public class ChildWizardViewModel : DrivesBaseWizardViewModel
    {
        public ChildWizardViewModel(Action<IWizardViewModel> prepareNextItemAction)
        {
            Initialise(prepareNextItemAction);
        }

        /// <summary>
        /// Never assigned inside this class, so it stays null until a caller sets it.
        /// </summary>
        public IWizard Parent { get; set; }

        public override void Dispose()
        {
        }

        protected override void Reset()
        {
        }

        protected override bool ShallExecuteNextItemAction()
        {
            // There is no condition to check, so every time the base asks, the answer is yes.
            return true;
        }

        /// <summary>
        /// Is called when selection changed
        /// </summary>
        /// <param name="selectedObject"></param>
        public virtual void SelectionChanged(object selectedObject)
        {

        }
    }
}
