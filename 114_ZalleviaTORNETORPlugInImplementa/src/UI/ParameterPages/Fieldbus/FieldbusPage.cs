/*
 * Builds a tabbed fieldbus page and shows only the tabs that match the drive's current bus
 * protocol, profile and control interface. InitSP creates every tab once and keeps handles to
 * those whose visibility changes. OnSelection subscribes to the four variables that decide
 * visibility and OnDeselection unsubscribes from them, so the page reacts only while it is
 * selected. Every change, whichever variable it comes from, goes to UpdateFieldbusPagesVisible,
 * which recomputes all tab visibilities from the current values.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using UserControl=Zallevia.EditorSDK.Forms.UserControl;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using FactorGroupPage = Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Fieldbus.FactorGroupPage;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    public class FieldbusPage : CmmoBaseTabableMainPage
    {
        public FieldbusPage ()
        {
            InitializeComponent ();
        }

        /// <summary>
        /// Calls base first, then subscribes and refreshes, so tabs match values that may have
        /// changed while the page was not selected.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            // Get informations of changes in ValueChanged event so reactions are possible
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += BusProtocol_ValueChanged;
            // The CANopen profile, the EtherCAT profile and the control interface share one
            // handler, because a change to any of them feeds the same recomputation.
            Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged += CanOpenProfile_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged += CanOpenProfile_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged += CanOpenProfile_ValueChanged;

            // Dereferences the tab handles created in InitSP, so InitSP must have run before the
            // page is selected.
            UpdateFieldbusPagesVisible();
        }

        /// <summary>
        /// Must detach exactly the four handlers attached in OnSelection, or repeated selection
        /// would stack subscriptions.
        /// </summary>
        public override void OnDeselection()
        {
            // Release event handler for ValueChanges
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= BusProtocol_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged -= CanOpenProfile_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged -= CanOpenProfile_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged -= CanOpenProfile_ValueChanged;

            base.OnDeselection();
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "Fieldbus";
        }

        /// <summary>
        /// Creates all tabs once, in a fixed order, and stores the handles that
        /// UpdateFieldbusPagesVisible needs.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP ();

            // Six tabs share the "operation parameters" title, but each one's visibility requires
            // a different bus protocol value, so at most one of them is shown at a time.
            _fhppFieldbusPage = AddTabPage (this.Translations.ParameterPageFieldbusOperationParameters.ID, typeof (FhppFieldbusPage ));
            _canOpenPage = AddTabPage (this.Translations.ParameterPageFieldbusOperationParameters.ID, typeof (CanOpenPage ));
            _profiNetPage = AddTabPage (this.Translations.ParameterPageFieldbusOperationParameters.ID, typeof (ProfinetOperationParametersPage ));
            _profibusParametersPage = AddTabPage (this.Translations.ParameterPageFieldbusOperationParameters.ID, typeof (ProfibusParametersPage ));
            _etherCATParametersPage = AddTabPage (this.Translations.ParameterPageFieldbusOperationParameters.ID, typeof (EtherCatParametersPage));
            _ethernetIpParametersPage = AddTabPage (this.Translations.ParameterPageFieldbusOperationParameters.ID, typeof (EthernetIpParametersPage ));
            _ethernetIpPortConfigurationPage = AddTabPage (this.Translations.ParameterPageFieldbusEthernetIpPortConfiguration.ID, typeof (EthernetIpPortConfigurationPage));

            // The factor group tab keeps no handle and is never hidden by this class.
            AddTabPage(Translations.ParameterPageFieldbusFactorGroup.ID, typeof (FactorGroupPage));

            _fhppPlusEditorPage = AddTabPage (this.Translations.ParameterPageFieldbusFHPPPlusEditor.ID, typeof (FhppPlusEditorPage));

            // Sets the initial visibility right after creation, before any change events have
            // arrived.
            UpdateFieldbusPagesVisible ();
        }


        private void BusProtocol_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateFieldbusPagesVisible();
        }


        private void CanOpenProfile_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateFieldbusPagesVisible();
        }


        /// <summary>
        /// Recomputes every tab's visibility from current values; calling it repeatedly is
        /// harmless.
        /// </summary>
        private void UpdateFieldbusPagesVisible()
        {
            var busProtocol = Params.CmmoBase.Data.Identification.BusProtocol.Value;
            // The profile comes from the EtherCAT settings only when the protocol is EtherCAT; for
            // example, with CANopen or Profinet the CANopen profile value is used.
            var canOpenProfile = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT ? Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value : Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;
            var controlInterface = Params.CmmoBase.Data.ApplicationData.ControlInterface.Value;

            _canOpenPage.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.CANopen;
            // Shown only for CANbus together with the BUSI control interface; CANbus with any
            // other interface hides it.
            _fhppFieldbusPage.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.CANbus && controlInterface == CMMOBaseVarsT.ControlInterfacesEnum.BUSI;
            // The FHPP+ editor's visibility is decided by CmmoBaseLogic.IsFhppProfileActive from
            // the protocol, the chosen profile and the control interface.
            _fhppPlusEditorPage.Visible = CmmoBaseLogic.IsFhppProfileActive (busProtocol, canOpenProfile, controlInterface);
            _profiNetPage.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.Profinet;
            _profibusParametersPage.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.Profibus;
            _etherCATParametersPage.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT;
            // EtherNet/IP is the only protocol that shows two protocol-specific tabs, the
            // parameters tab and the port configuration tab.
            _ethernetIpParametersPage.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.EthernetIP;
            _ethernetIpPortConfigurationPage.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.EthernetIP;
        }

        protected override void Dispose (bool disposing)
        {
            // Disposes the container created in InitializeComponent only on an explicit dispose,
            // then lets the base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            this.SuspendLayout ();

            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = null;
            this.Name = "FieldbusPage";
            this.Size = new System.Drawing.Size(1500, 710);
            this.ResumeLayout (false);
       }

        #region Private Members

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Tab handles assigned in InitSP and used only to toggle Visible.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _canOpenPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _profiNetPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _profibusParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _etherCATParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _ethernetIpParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _ethernetIpPortConfigurationPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _fhppFieldbusPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _fhppPlusEditorPage;

        #endregion
    }
}
