/*
 * Base view model for the "add" row of a list. Its command clears the wizard, asks the subclass
 * for a new one through CreateWizard and opens it, but only while IsAddEnabled is true. Changes to
 * Wizard, ButtonText and IsAddEnabled raise property change notifications so bindings refresh.
 * SortIndex is fixed at long.MaxValue, so when rows are sorted by that index this row comes after
 * every row with a smaller index.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.ViewModels
{
    public abstract class AddListRowViewModel : Common.ObservableBase, ISortIndex
    {
        private IWizard _wizard;
        private string _buttonText;
        private bool _isAddEnabled = true;

        protected AddListRowViewModel()
        {
            RelayCommand = new RelayCommand(
                param =>
                {
                    // Clearing first means listeners see a null wizard between the old and the new
                    // one, which gives two notifications for each click.
                    this.Wizard = null;
                    this.Wizard = CreateWizard();
                    Wizard.ShowWizard = true;
                },
                () => this.IsAddEnabled);
        }

        public IWizard Wizard
        {
            get
            {
                return _wizard;
            }
            set
            {
                _wizard = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand RelayCommand { get; }
        public string ButtonText
        {
            get
            {
                return _buttonText;
            }
            protected set
            {
                this._buttonText = value;
                OnPropertyChanged();
            }
        }

        public bool IsAddEnabled
        {
            get
            {
                return this._isAddEnabled;
            }
            set
            {
                // An unchanged value returns early, so it causes no notification and no re-query
                // of the command.
                if (this._isAddEnabled == value)
                {
                    return;
                }

                this._isAddEnabled = value;

                // Re-queries the command's CanExecute, which reads this flag, so the add button's
                // enabled state follows it.
                this.RelayCommand?.InvalidateCanExecuteAsync();

                OnPropertyChanged();
            }
        }

        protected abstract IWizard CreateWizard();

        public long SortIndex => long.MaxValue;
    }
}
