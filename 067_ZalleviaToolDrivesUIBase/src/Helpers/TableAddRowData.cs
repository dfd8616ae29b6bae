using System.ComponentModel;
using System.Linq;

using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// Base for the add-row entry of a table, opening a wizard to create the new row
    /// </summary>
    public abstract class TableAddRowData : ISortIndex, INotifyPropertyChanged
    {
        private string _buttonText;
        private bool _canExecute = true;
        private IWizard _wizard;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logic">An instance of the tool's logic </param>
        /// <param name="messenger">An instance of the Messenger</param>
        public TableAddRowData(ILogic logic, IMessenger messenger,ITranslationContainer translationContainer)
        {
            Logic = logic;
            Messenger = messenger;
            TranslationContainer = translationContainer;
            RelayCommand = new RelayCommand(o =>
            {
                Wizard = null; //close wizzard first
                Wizard = CreateWizard();
                Wizard.ShowWizard = true;
            }, () => CanExecute);
        }
  
        public IWizard Wizard
        {
            get => _wizard;
            set
            {
                _wizard = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Overrides the <see cref="ISortIndex.SortIndex"/> Property with long.MaxValue to add entries at the end of the structure.
        /// </summary>
        public long SortIndex => long.MaxValue;

        /// <summary>
        /// abstract drived method to create the Wizard for each button
        /// </summary>
        public abstract IWizard CreateWizard();

        /// <summary>
        /// An instance of the tool's logic 
        /// </summary>
        public ILogic Logic { get; }

        /// <summary>
        /// An instance of the Messenger
        /// </summary>
        public IMessenger Messenger { get; }

        public ITranslationContainer TranslationContainer { get; }


        /// <summary>
        /// Returns a command used to add the element defined from the preset.
        /// </summary>
        public RelayCommand RelayCommand { get; }

        public string ButtonText
        {
            get => _buttonText; set
            {
                _buttonText = value;
                OnPropertyChanged();
            }
        }
        public bool CanExecute
        {
            get => _canExecute;
            set
            {
                _canExecute = value;
                RelayCommand?.InvalidateCanExecute();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Call with PropertyName of the changed Property to fire PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The Name of the changed property</param>
        protected virtual void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName]
            string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
    }
}
