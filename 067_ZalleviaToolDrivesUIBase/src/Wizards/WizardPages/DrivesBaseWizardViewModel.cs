using System.Diagnostics.CodeAnalysis;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <inheritdoc />
    /// <summary>
    /// Represents a base page for a Zallevia drive wizard step
    /// </summary>
    public abstract class DrivesBaseWizardViewModel : BaseWizardViewModel
    {
        #region Fields
        /// <summary>
        /// Assigned by derived pages, e.g. from the logic in
        /// WizardActiveParametersToClosedLoopSetViewModel.Initialise.
        /// </summary>
        private ITranslationContainer _translationContainer;
        private IHostServicesProvider _hostServicesProvider;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the translation container.
        /// </summary>
        /// <value>
        /// The translation container.
        /// </value>
        public ITranslationContainer TranslationContainer
        {
            // Setters raise PropertyChanged so bindings pick up containers assigned after
            // construction.
            get { return _translationContainer; }
            set
            {
                _translationContainer = value;
                OnPropertyChanged(nameof(TranslationContainer));
            }
        }

        /// <summary>
        /// Gets or sets the host services provider.
        /// </summary>
        /// <value>
        /// The host services provider.
        /// </value>
        public IHostServicesProvider HostServicesProvider
        {
            get { return _hostServicesProvider; }
            set
            {
                _hostServicesProvider = value;
                OnPropertyChanged(nameof(HostServicesProvider));
            }
        }

        #endregion

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="DrivesBaseWizardViewModel"/> class.
        /// </summary>
        protected DrivesBaseWizardViewModel() : base() { }

        #endregion
    }
}
