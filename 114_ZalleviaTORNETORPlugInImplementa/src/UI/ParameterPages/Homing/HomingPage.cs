using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Homing;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Homing
{
    public partial class HomingPage : CmmoBase.UI.ParameterPages.CmmoBaseTabableMainPage
    {

        /// <summary>
        /// Constructor. Initializes controls.
        /// </summary>
        public HomingPage()
        {
            // Tabs are added in InitSP rather than here, since they need the service provider.
            InitializeComponent();
        }

        /// <summary>
        /// Sets the help info for the standard help
        /// </summary>
        protected override void SetupHelp()
        {
            //Standard help info
            HelpInfo.HelpFile = "Homing";
        }

        /// <summary>
        /// Init Service Providers of this page and its child items
        /// </summary>
        protected override void InitSP()
        {
            // Base initialisation runs first so the tab container is ready before tabs are added.
            base.InitSP();

            // Tabs appear in the order added; the method page comes from the shared base library,
            // the settings page from this plug-in.
            AddTabPage(Translations.ParameterPageHomingMethod.ID, typeof(CmmoBase.UI.ParameterPages.Homing.HomingMethodPage));
            AddTabPage(Translations.ParameterPageHomingSettings.ID, typeof(HomingSettingsPage));
        }
    }
}
