/*
 * A tabbed axis page that adds a limits sub-page and an options sub-page when its controller is
 * initialized, and uses the axis help file.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Axis
{
    using Zallevia.Common;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

    public partial class AxisPage : CmmoBaseTabableMainPage
    {
        #region Constructors

        public AxisPage()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Help

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "AxisPage";
        }

        #endregion

        #region Controller Methods

        /// <summary>
        /// Base initialization runs first, then the two sub-pages are registered by translation key
        /// and page type.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Seiten

            this.AddTabPage(Translations.ParameterPageAxisLimits.ID, typeof(AxisLimitsPage));
            this.AddTabPage(Translations.ParameterPageAxisOptions.ID, typeof(AxisOptionsPage));
        }

        #endregion
    }
}
