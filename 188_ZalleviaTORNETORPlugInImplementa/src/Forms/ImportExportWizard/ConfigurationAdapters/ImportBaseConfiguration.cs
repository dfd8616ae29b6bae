/*
 * Shared state for the two import configurations: three string arrays for the available projects,
 * the selected elements and the collisions, each freely readable and writable. The setters store
 * the given array reference without copying, and each array is null until assigned. WizardType and
 * Translations are left abstract for the subclasses to supply.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
    public abstract class ImportBaseConfiguration : 
        BaseConfiguration, IWizardConfiguration
    {
        #region private fields

        private string[] availableProjects;
        private string[] selectedElements;
        private string[] collisions;

        #endregion

        #region IWizardConfiguration implementation

        public abstract WizardType WizardType { get; }

        public abstract IWizardTranslation Translations { get; }

        #endregion

        #region constructors

        protected ImportBaseConfiguration(CMXRC2TranslationTable translations) : base(translations)
        {
        }

        #endregion

        #region public properties

        public string[] AvailableProjects
        {
            get { return this.availableProjects; }
            set { this.availableProjects = value; }
        }

        public string[] SelectedElements
        {
            get { return this.selectedElements; }
            set { this.selectedElements = value; }
        }

        /// <summary>
        /// Holds whatever array the caller supplies; nothing here fills or checks it.
        /// </summary>
        public string[] Collisions
        {
            get { return this.collisions; }
            set { this.collisions = value; }
        }

        #endregion        
    }
}
