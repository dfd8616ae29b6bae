/*
 * Builds a tabbed panel for the controller's fieldbus settings and shows only the tabs that match
 * the selected control interface. InitSP adds one tab per bus-specific panel, plus factor group,
 * FHPP+ editor and axis info tabs. UpdateTabPages and UpdateFHPPPlusTabPage set each tab's
 * visibility from the control interface parameter and, for CANopen and EtherCAT, that bus's
 * protocol parameter. Handlers subscribed in InitSP re-run these methods when those parameters
 * change, and CleanupSP removes them. The page fields are only assigned in InitSP, so both update
 * methods depend on InitSP having run first.
 */
#region

using System;
using System.ComponentModel;
using Zallevia.Common.Project;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Visual;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.CanOpen;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.DeviceNet;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.DriveBus;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.EtherCAT;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.EthernetIp;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.Profibus;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.Profinet;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.RS485;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.Sercos;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    /// <summary>
    /// Hosts its content as tab pages of the TabableCmmpAsMainPage base; it draws no controls of
    /// its own beyond the designer container.
    /// </summary>
    public class FieldbusPanel : TabableCmmpAsMainPage
    {
        #region Constructor, Dispose, InitComponent

        /// <summary>
        /// Releases the designer container only on an explicit Dispose(true) call; when disposing
        /// is false, managed components are left alone.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base class always gets to release its
            // own resources.
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        #endregion
        #region TabPages

        /// <summary>
        /// Each page field stays null until InitSP assigns it from AddTabPage; any code reading
        /// these fields before InitSP would hit a null reference.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage factorGroupPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage sercosOperationParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage rs485OperationParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage profibusOperationParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage drivebusOperationParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage deviceNetOperationParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage canOpenOperationParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage etherCATOperationParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage ethernetIPOperationParametersPage;
        /// <summary>
        /// Has no page of its own in the visibility rules: it is shown and hidden together with the
        /// EthernetIP operation parameters page.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage ethernetIPPortConfigurationPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage profiNetOperationParametersPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage fhppPlusEditorPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage axisInfoPage;

        #endregion
        #region Component Designer

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose; it is the only resource this
        /// class disposes itself.
        /// </summary>
        private Container components = null;

        #endregion

        #region Panel Life Cycle

        /// <summary>
        /// Only creates the designer container; the tab pages and event subscriptions are set up
        /// later in InitSP.
        /// </summary>
        public FieldbusPanel()
        {
            InitializeComponent();
        }

        protected override void InitSP()
        {
            // GetType().Name gives the runtime type's name, so a subclass would get a help file
            // name matching its own class, not "FieldbusPanel".
            HelpInfo.HelpFile = GetType().Name;

            base.InitSP();
            // Nine of the bus pages share the FieldbusOperationParametersTabPage caption.
            // UpdateTabPages shows at most one of them, because each one matches a single control
            // interface value, so the user sees one operation parameters tab for the active bus.
            sercosOperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                       typeof( Sercos.SercosOperationParametersPanel ));
            rs485OperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                      typeof( RS485.RS485OperationParametersPanel ));
            profibusOperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                         typeof( Profibus.ProfibusOperationParametersPanel ));
            drivebusOperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                         typeof( DriveBus.DriveBusOperationParametersPanel ));
            deviceNetOperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                          typeof( DeviceNet.DeviceNetOperationParametersPanel ));
            canOpenOperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                        typeof( CanOpen.CanOpenOperationParametersPanel ));
            etherCATOperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                         typeof( EtherCAT.EtherCATOperationParametersPanel ));
            ethernetIPOperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                           typeof( EthernetIp.EthernetIpOperationParametersPanel ));
            // Unlike the other EthernetIP page, this one has its own caption ID, so when
            // EthernetIP is selected two distinct tabs appear.
            ethernetIPPortConfigurationPage = AddTabPage(Translations.EthernetIpPortConfigurationPanel.ID,
                                                         typeof( EthernetIp.EthernetIpPortConfigurationPanel ));
            profiNetOperationParametersPage = AddTabPage(Translations.FieldbusOperationParametersTabPage.ID,
                                                         typeof( Profinet.ProfinetOperationParametersPanel ));
            factorGroupPage = AddTabPage(Translations.FieldbusFactorGroupTabPage.ID, typeof( FieldbusFactorGroupPanel ));
            fhppPlusEditorPage = AddTabPage(Translations.FieldbusFHPPPlusEditorTabPage.ID,
                                            typeof( FHPPPlusEditorPanel ));
            // The caption is passed as a literal string rather than a translation ID, unlike every
            // other AddTabPage call here.
            axisInfoPage = AddTabPage("Motion Controller", typeof( AxisInfoPanel ));

            // CanOpenProtocol_ValueChanged is attached to both the CANopen and the EtherCAT
            // protocol parameters, because UpdateFHPPPlusTabPage reads both of them.
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged +=
                new EventHandler(ControlInterface_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged +=
                new EventHandler(CanOpenProtocol_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged +=
                new EventHandler(CanOpenProtocol_ValueChanged);

            // Sets the initial visibility once every page exists; both update methods dereference
            // all the page fields, so they must stay after the AddTabPage calls.
            UpdateTabPages();
            UpdateFHPPPlusTabPage();
        }

        /// <summary>
        /// Each removal mirrors an addition in InitSP; a handler that stayed attached would keep
        /// this panel referenced by the parameter objects and keep updating it after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -=
                new EventHandler(ControlInterface_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged -=
                new EventHandler(CanOpenProtocol_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged -=
                new EventHandler(CanOpenProtocol_ValueChanged);

            base.CleanupSP();
        }

        #endregion
        #region UI Eventhandler

        /// <summary>
        /// The control interface affects both the bus tabs and the FHPP+ tab, so both update
        /// methods run here.
        /// </summary>
        private void ControlInterface_ValueChanged( object sender, EventArgs e )
        {
            UpdateTabPages();
            UpdateFHPPPlusTabPage();
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// A protocol change affects only the FHPP+ tab, so the other tabs and the tab selection
        /// are left as they are.
        /// </summary>
        private void CanOpenProtocol_ValueChanged( object sender, EventArgs e )
        {
            UpdateFHPPPlusTabPage();
        }

        /// <summary>
        /// Example: for DriveBus, the DriveBus page, factor group and axis info are shown. For
        /// EthernetIP, both EthernetIP pages and the factor group are shown. For Sercos, only the
        /// Sercos page is shown, since Sercos is missing from the factor group list. Any interface
        /// matching none of these values hides every page set here.
        /// </summary>
        private void UpdateTabPages()
        {
            CMMPASVarsT.ApplicationDataControlInterfaceEnum controlInterface =
                Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;

            canOpenOperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen;
            etherCATOperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT;
            deviceNetOperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet;
            profibusOperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus;
            sercosOperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos;
            drivebusOperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus;
            rs485OperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.RS485;
            ethernetIPOperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP;
            ethernetIPPortConfigurationPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP;
            profiNetOperationParametersPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet;

            // FactorGroup
            factorGroupPage.Visible =
                controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen
                || controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT
                || controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet
                || controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus
                || controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus
                || controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP
                || controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet
                || controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.RS485;

            // axis information when drivebus is activated
            axisInfoPage.Visible = controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus;

            // Runs after all visibility assignments, so the selection is made among the pages as
            // they are now shown.
            SelectFirstTab();
        }

        /// <summary>
        /// Kept separate from UpdateTabPages so a protocol change can toggle this one tab without
        /// calling SelectFirstTab.
        /// </summary>
        private void UpdateFHPPPlusTabPage()
        {
            // Stays false for any control interface with no matching case below.
            bool fhppPlusVisible = false;

            // FHPP+ editor rules. For CANopen and EtherCAT it shows only when that bus's protocol
            // is ZalleviaFHPP. For Profibus, DeviceNet, EthernetIP and ProfiNet it always shows.
            // For any other interface (Sercos, DriveBus, RS485 and others) no case matches and it
            // stays hidden.
            switch( Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value )
            {
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                    // A local declared in one switch section is in scope across the whole switch
                    // block, which is why the EtherCAT case has to use a different variable name.
                    CMMPASVarsT.CANopenProtocolEnum protocol =
                        Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.Value;
                    fhppPlusVisible = protocol == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP;
                    break;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
                    // This has the same enum type as the CANopen protocol, so the same ZalleviaFHPP
                    // value is tested.
                    CMMPASVarsT.CANopenProtocolEnum eCATProtocol =
                        Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.Value;
                    // Example: EtherCAT selected with protocol ZalleviaFHPP shows the editor; any
                    // other EtherCAT protocol value hides it.
                    fhppPlusVisible = eCATProtocol == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP;
                    break;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet:
                    // These four interfaces never read a protocol value, so for them only control
                    // interface changes alter the FHPP+ tab.
                    fhppPlusVisible = true;
                    break;
            }

            // The single assignment after the switch means every path, including unmatched
            // interfaces, sets the tab's visibility.
            fhppPlusEditorPage.Visible = fhppPlusVisible;
        }

        #endregion
    }
}
