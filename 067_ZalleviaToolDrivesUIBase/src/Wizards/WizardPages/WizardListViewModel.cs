using System;
using System.Collections.Generic;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <summary>
    /// Default implementation of 'BaseWizardViewModel'.
    /// Mainly serves as a simple example.
    /// </summary>
    public class WizardListViewModel : BaseWizardViewModel
    {
        private IWizardListItem _selectedItem;

        public WizardListViewModel()
        {
            DoubleClickCommand = new RelayCommand(a => OnDoubleClick?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>An item of the list was double-clicked (the wizards then take it at once).</summary>
        public event EventHandler OnDoubleClick;

        public ICommand DoubleClickCommand { get; }

        /// <summary>
        /// List of items which shall be displayed as a list.
        /// </summary>
        public IReadOnlyList<IWizardListItem> Items { get; set; }

        /// <summary>
        /// Final selected item. The user can modify its value before leaving the wizard.
        /// </summary>
        public IWizardListItem SelectedItem
        {
            get { return _selectedItem; }

            // LastSelectedItem is overwritten on every set, even when the value is unchanged, so
            // setting the same item again makes it equal to the current one and
            // ShallExecuteNextItemAction then returns false.
            set
            {
                //Save old
                LastSelectedItem = _selectedItem;

                if (Equals(_selectedItem, value))
                {
                    return;
                }
                else
                {
                    _selectedItem = value;
                }

                //Must have an item selected to ensure valid
                IsValid = _selectedItem != null;
                OnPropertyChanged();
            }
        }

        public IWizardListItem LastSelectedItem { get; set; }

        /// <summary>
        /// True only when the last set actually changed the selection; a repeated click on the
        /// already selected item leaves both references equal.
        /// </summary>
        protected override bool ShallExecuteNextItemAction()
        {
            // Wurde nur ein weiterer Knopf geklickt?
            return (!ReferenceEquals(LastSelectedItem, _selectedItem));
        }

        protected override void StepDoneTriggered()
        {
            base.StepDoneTriggered();
            // Without a selection the step is marked done but the wizard does not advance.
            if (_selectedItem != null)
            {
                InvokeGoToNextStep();
            }
        }

        public override void Dispose()
        {

        }

        /// <summary>
        /// Muss Initial aufgegraufen werden, um Inszenzierung auf Startpunkt zurückzustellen
        /// </summary>
        protected override void Reset()
        {
            // Going through the property raises PropertyChanged and sets IsValid to false;
            // LastSelectedItem is cleared afterwards because the setter just stored the old
            // selection there.
            SelectedItem = null;
            LastSelectedItem = null;
        }
    }
}
