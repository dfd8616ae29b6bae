/*
 * A parameter page that shows the application data's control interface in a read-only value panel.
 * It sets the panel's value link and label translation key, each after the matching base setup.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Fieldbus
{
    public partial class FieldbusParametersPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldbusParametersPage"/> class.
        /// </summary>
        public FieldbusParametersPage()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Base binding runs first; the panel then shows ControlInterface, with the enum binding
        /// and value translation set in the designer.
        /// </summary>
        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            roValuePanelControlInterface.ValueVarLink = Params.CmmoBase.Data.ApplicationData.ControlInterface;
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            roValuePanelControlInterface.LabelTranslationKey = Translations.ParameterPageFieldbusControlInterface.ID;
        }
    }
}
