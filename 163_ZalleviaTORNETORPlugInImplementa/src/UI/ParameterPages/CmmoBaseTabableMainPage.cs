using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// Tabbed variant of the CmmoBase main page. It shows a NewConfigurationInfoPanel as header but
    /// does not itself toggle controls on the configuration flag.
    /// </summary>
    public class CmmoBaseTabableMainPage : TabableDrivesMainPage
    {
        /// <summary>
        /// The CmmoBase specific goto-page translation table
        /// </summary>
        private CMMOBaseTranslationTable translationTable;

        private NewConfigurationInfoPanel newConfigurationInfoPanel1;

        /// <summary>
        /// Accessor to a Global Variables of ServieProvider as Cmmo Global Variables
        /// </summary>
        /// <value>The params.</value>
        protected ICMMOBaseVarsT Params
        {
            // The cast throws if the provider's global variables are not an ICMMOBaseVarsT.
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Gets the translations.
        /// </summary>
        /// <value>The translations.</value>
        protected CMMOBaseTranslationTable Translations
        {
            get
            {
                // Without a service provider, for example in the designer, a local table is
                // created lazily once and reused.
                if (ServiceProvider == null)
                {
                    if (translationTable == null)
                        translationTable = new CMMOBaseTranslationTable();
                    return translationTable;
                }
                else
                    return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
            }
        }
        protected RepositoryFactory RepositoryFactory
        {
            // Requires a CmmoBaseDataManager provider; unlike Translations, this has no fallback
            // when ServiceProvider is null.
            get { return ((CmmoBaseDataManager)this.ServiceProvider).RepositoryFactory; }
        }

        /// <summary>
        /// Parametrised constructor for designer
        /// </summary>
        public CmmoBaseTabableMainPage()
        {
            // Create instance components
            InitializeComponent();

            // add controls
            HeaderControl = new NewConfigurationInfoPanel();

        }

        /// <summary>
        /// Inits the plug-in data controls.
        /// </summary>
        protected override void InitSP()
        {
            // Help is set up first, then base initialisation, then the derived-page hooks in fixed
            // order.
            SetupHelp();

            base.InitSP();
            
            SetupDataBinding();
            SetupUnitTypes();
            SetupTranslations();
            SetupToolTips();
        }
        /// <summary>
        /// Add some specific controls to the main page
        /// </summary>
        protected virtual void SetupDataBinding()
        {
            //
            // CmmoBaseTabableMainPage CmmoBase specific special controls which subscribe 
            // to their controls values should be setted up here
            // 
        }

        /// <summary>
        /// If a controls valuebinding did not setup a unit system, it have to be done here!
        /// </summary>
        protected virtual void SetupUnitTypes()
        {
        }

        /// <summary>
        /// Goto-mapping has to do be setted up here, if not easy done in ValueBinding
        /// </summary>
        protected virtual void SetupTranslations()
        {
        }

        /// <summary>
        /// This special setup function covers the adding of HelpFile and Bookmarks to
        /// all big windows-containers including the tabpages.
        /// </summary>
        protected virtual void SetupHelp()
        {
        }

        /// <summary>
        /// Setups the tool tips, if not setted up in the variablebinding.
        /// </summary>
        protected virtual void SetupToolTips()
        {
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // CmmoBaseTabableMainPage
            //
            AutoScroll = true;
            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = null;
            Name = "CmmoBaseTabableMainPage";
            Size = new Size(1588, 1043);

            ResumeLayout(false);
        }

        #endregion
    }
}
