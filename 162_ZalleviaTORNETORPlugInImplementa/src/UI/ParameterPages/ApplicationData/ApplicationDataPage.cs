/*
 * A tabbed parameter page for application data. When its controller is initialized, it adds two
 * sub-pages, operation modes and environment, each given by a translation key and a page type. Its
 * help points at the application-data help file.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ApplicationData
{
    using Zallevia.Common;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

    public partial class ApplicationDataPage : CmmoBaseTabableMainPage
    {
        #region Constructors

        public ApplicationDataPage()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Help

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "ApplicationData";
        }

        #endregion

        #region Controller Methods

        /// <summary>
        /// Base initialization runs first, then each sub-page is registered by its translation key
        /// and its page type rather than by an instance.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Seiten

            this.AddTabPage(Translations.ParameterPageApplicationDataOperationModes.ID, typeof(OperationModePage));
            this.AddTabPage(Translations.ParameterPageApplicationDataEnvironment.ID, typeof(EnvironmentPage));
        }

        #endregion
    }
}
