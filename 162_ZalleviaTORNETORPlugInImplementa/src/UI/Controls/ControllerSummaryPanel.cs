/*
 * Shows the controller picked in the configuration wizard as a read-only summary with its picture.
 * When the service provider is set, InitSP places the picture panel according to the drive system
 * found for the configured motor and axis. SetupDataBinding creates the string variable that the
 * controller type field shows. Each time the page is entered, LoadValues looks up the configured
 * controller and writes its name and image into those controls. LoadValues writes into the
 * variable from SetupDataBinding, so binding has to happen before the first load.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    using System.Drawing;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

    using Zallevia.EditorSDK.Data;

    /// <summary>
    /// ControllerSummaryPanelClass
    /// </summary>
    public partial class ControllerSummaryPanel : ConfigurationWizardUserControl
    {
        /// <summary>
        /// Bound to the controller type panel. SetupDataBinding creates it and LoadValues
        /// overwrites its Value.
        /// </summary>
        private StringVar _controllerType;
        /// <summary>
        /// Fallback table, used only while no service provider is set.
        /// </summary>
        private CMMOBaseTranslationTable _translationTable;

        /// <summary>
        /// Initializes a new instance of the ControllerSummaryPanel class.
        /// </summary>
        public ControllerSummaryPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the device variables of the service provider.
        /// </summary>
        protected ICMMOBaseVarsT Params
        {
            get
            {
                // A cast, not a conversion: it throws InvalidCastException if the global variables
                // do not implement the CMMO base interface.
                return (ICMMOBaseVarsT) ServiceProvider.GlobalVariables;
            }
        }

        /// <summary>
        /// Gets the translation table of the service provider.
        /// </summary>
        protected CMMOBaseTranslationTable Translations
        {
            get
            {
                if (this.ServiceProvider == null)
                {
                    // Created once on first use without a provider, then reused on later calls.
                    if (_translationTable == null)
                    {
                        _translationTable = new CMMOBaseTranslationTable();
                    }

                    return _translationTable;
                }

                // With a provider present, its table is used instead and the local fallback is
                // ignored.
                return (CMMOBaseTranslationTable) ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// Entering the window.
        /// </summary>
        public override void Entering()
        {
            base.Entering();
            // Runs after the base step, so the name and image refresh every time the page is
            // shown.
            LoadValues();
        }

        /// <summary>
        /// Initialize the device specifics
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Layout depends on the configured motor and axis, so it runs once the base has set up
            // the service provider.
            SetLayout();
        }

        /// <summary>
        /// Setup the link variable exchange
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Initial text is the type name from the device variables; LoadValues replaces it with
            // the repository's controller name.
            _controllerType = new StringVar(Params.CmmoBase.Data.Configuration.Controller.TypeID.Name);
            this.roValuePanelControllerType.ValueVarLink = _controllerType;
        }

        /// <summary>
        /// Setup the translations
        /// </summary>
        protected override void SetupTranslations()
        {
            this.groupLineController.TranslationKey = Translations.ParameterPageConfigurationGroupBoxController.ID;
            this.roValuePanelControllerType.LabelTranslationKey =
                Translations.ParameterPageConfigurationComboPanelControllerType.ID;
        }

        /// <summary>
        /// Setup the help topics
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "Controller";
            this.roValuePanelControllerType.HelpInfo.Bookmark = "ControllerType";
        }

        /// <summary>
        /// Load new values and refresh the display
        /// </summary>
        protected override void LoadValues()
        {
            // With no controller configured, the name and image keep whatever they showed before.
            if (this.Configuration.Controller != null)
            {
                IControllerRepository controllerRepository = this.Configuration.RepositoryFactory.GetControllerRepository();
                int controllerId = this.Configuration.Controller.Id;
                Controller controller = controllerRepository.GetControllerById(controllerId);
                _controllerType.Value = controller.Name;

                this.pictureBoxController.Image = this.Configuration.RepositoryFactory.GetControllerRepository()
                    .GetControllerImage(controllerId);
            }
        }

        /// <summary>
        /// Sets the layout according to the drive system type
        /// </summary>
        private void SetLayout()
        {
            DriveSystem driveSystem = this.Configuration.RepositoryFactory.GetDriveSystemRepository()
                .GetDriveSystemByMotorAndAxisId(this.Configuration.Motor.Id, this.Configuration.Axis.Id, false);

            // A missing drive system counts as not linear; only drive system id 2 takes the linear
            // branch.
            bool isLinearDriveSystem = driveSystem != null && driveSystem.Id == 2;

            // Worked values: linear gives x = 420, otherwise x = 430, the same as the designer
            // position. The y value stays 29 in both cases.
            this.panelPictureController.Location = isLinearDriveSystem
                ? new Point((620 - 200), 29)
                : new Point((620 - 190), 29);
        }
    }
}
