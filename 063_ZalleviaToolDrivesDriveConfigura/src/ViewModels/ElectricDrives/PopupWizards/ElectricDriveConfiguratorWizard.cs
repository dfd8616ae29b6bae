using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards
{
    /// <summary>
    /// Wizard to configure a drive
    /// </summary>
    public abstract class ElectricDriveConfiguratorWizard : BaseWizard, IHaveSelectedPart
    {
        private string _searchText;

        /// <summary>
        /// Returns the selected product type
        /// </summary>
        public abstract IElectricDriveConfigurationContainer SelectedPart { get; }

        /// <summary>
        /// Header text
        /// </summary>
        public abstract string Header { get; }

        /// <summary>
        /// Text of the finish button
        /// </summary>
        public abstract string ApplyText { get; }

        /// <summary>
        /// Returns true if the current step is the list step
        /// </summary>
        public abstract bool IsInListStep { get; }

        /// <summary>
        /// Called when text in the serach field has been changed
        /// </summary>
        /// <param name="searchText"></param>
        protected abstract void OnSearchTextChanged(string searchText);

        /// <summary>
        /// Called to initialize the wizard
        /// </summary>
        public abstract void InitWizard();

        /// <summary>
        /// All drive components
        /// </summary>
        public IElectricDriveComponents DriveComponents { get; }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="translationContainer"></param>
        /// <param name="driveComponents"></param>
        public ElectricDriveConfiguratorWizard(ITranslationContainer translationContainer, IElectricDriveComponents driveComponents)
        {
            // The translation container is not kept; only the drive components are stored, and
            // they are read-only afterwards.
            DriveComponents = driveComponents;
        }

        /// <summary>
        /// Text in the serach field
        /// </summary>
        public string SearchText
        {
            get { return _searchText; }
            set
            {
                // Setting the same text again returns early: no change notification and no new
                // filtering.
                if (value == _searchText)
                {
                    return;
                }

                // The field is stored before the notification and the hook, so both see the new
                // text.
                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
                // Runs after bindings are notified so subclasses can filter results; null is
                // passed on unchanged.
                OnSearchTextChanged(_searchText);
            }
        }
    }
}
