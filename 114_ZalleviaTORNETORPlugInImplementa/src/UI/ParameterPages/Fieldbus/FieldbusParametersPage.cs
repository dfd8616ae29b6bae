/*
 * Shows one read-only value panel, labelled as the control interface, whose bound variable depends
 * on the bus protocol. While the protocol is Unknown, the panel shows the control interface
 * variable; otherwise it shows the bus protocol variable. The binding is chosen each time
 * SetupDataBinding runs, and nothing in this class re-runs it when the protocol changes.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    public partial class FieldbusParametersPage : CmmoBaseMainPage
    {
        public FieldbusParametersPage()
        {
            InitializeComponent();
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            UpdateDataDataBinding();
        }


        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            // The label key stays the control interface key, even when the panel is bound to the
            // bus protocol.
            this.roValuePanelControlInterface.LabelTranslationKey = this.Translations.ParameterPageFieldbusControlInterface.ID;
        }

        private void UpdateDataDataBinding()
        {
            var busProtocol = this.Params.CmmoBase.Data.Identification.BusProtocol.Value;

            // The choice between the two variables is made once per call, from the protocol value
            // at that moment.
            if (busProtocol == CmmoBase.CMMOBaseVarsT.BusProtocolsEnum.Unknown)
            {
                this.roValuePanelControlInterface.ValueVarLink = this.Params.CmmoBase.Data.ApplicationData.ControlInterface;
            }
            else
            {
                this.roValuePanelControlInterface.ValueVarLink = this.Params.CmmoBase.Data.Identification.BusProtocol;
            }
        }
    }
}
