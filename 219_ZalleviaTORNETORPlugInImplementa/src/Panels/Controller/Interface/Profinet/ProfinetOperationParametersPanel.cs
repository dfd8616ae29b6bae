/*
 * A WinForms panel for editing the PROFINET fieldbus settings of the controller: device name,
 * ProfiEnergy mode, parameterisation interface, IP address, subnet mask and default gateway.
 * Beside these it shows the values the connected device reports and eight DIP switch controls.
 * SetupDataBinding links each control to a parameter variable, and SetupTranslations sets the
 * captions. OnSelection registers change handlers and, if the device is online, starts cyclic
 * reading; OnDeselection removes the handlers and stops reading. Every handler ends in
 * UpdateControls, which greys the reported values when offline. Each OnSelection needs a matching
 * OnDeselection, because += adds the handlers again on every selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.Profinet
{
    /// <summary>
    /// Panel displaying Settings from Operation parameters
    /// </summary>
    public class ProfinetOperationParametersPanel : FieldbusParameterBasePanel
    {
        #region Controls

        /// <summary>
        /// Holds the editable configuration controls; its caption comes from the ProfiNetParameter
        /// translation key.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxConfigSettings;
        private Zallevia.EditorSDK.Forms.Label labelSeperator1;
        /// <summary>
        /// Editable IP fields; the designer gives each one the "IP" display and edit format, and
        /// SetupDataBinding links them to the configuration variables.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDefaultGateway;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSubnetMask;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelIpAddress;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
        /// <summary>
        /// Read-only counterparts that show the values reported by the device; UpdateControls
        /// deactivates them while offline.
        /// </summary>
        private ReadOnlyValuePanel readOnlyValuePanelDefaultGateway;
        private ReadOnlyValuePanel readOnlyValuePanelSubnetmask;
        private ReadOnlyValuePanel readOnlyValuePanelIpAddress;
        private Zallevia.EditorSDK.Forms.Label labelSeperator2;
        private ReadOnlyValuePanel readOnlyValuePanelProfiEnergyActive;
        private ReadOnlyValuePanel readOnlyValuePanelMacAddress2;
        private ReadOnlyValuePanel readOnlyValuePanelMacAddress1;
        /// <summary>
        /// Set to the DangerousAndAllFieldbusParameters warning mode, with no dangerous-name
        /// translation key.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControl;
        private Zallevia.EditorSDK.Forms.Label labelSeperator3;
        private ReadOnlyValuePanel readOnlyValuePanelMacAddress0;
        private ReadOnlyValuePanel readOnlyValuePanelParamInterface;
        /// <summary>
        /// Container that owns the tool tip, the group boxes and the radio buttons created with it;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Frame for the eight DIP switch controls; its TranslationKey stays null and
        /// SetupTranslations does not set it.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDipSwitch;

        /// <summary>
        /// Shows the fixed text "ON" in bold, with translation turned off.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelDipSwitchOn;
        /// <summary>
        /// Static switch numbers "1" to "8", not translated, placed at the same heights as the
        /// matching switch controls.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch1;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch2;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch3;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch4;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch5;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch6;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch7;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch8;

        /// <summary>
        /// Each control numbered n is bound to Switches[n - 1]; the fields are declared out of
        /// numeric order, so match them by name.
        /// </summary>
        private DipSwitchUserControl dipSwitchUserControl5;
        private DipSwitchUserControl dipSwitchUserControl6;
        private DipSwitchUserControl dipSwitchUserControl7;
        private DipSwitchUserControl dipSwitchUserControl8;
        private DipSwitchUserControl dipSwitchUserControl4;
        private DipSwitchUserControl dipSwitchUserControl3;
        private DipSwitchUserControl dipSwitchUserControl2;
        private DipSwitchUserControl dipSwitchUserControl1;

        /// <summary>
        /// Caption for the pair of radio buttons that select the parameterisation interface.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelRadioButtonParamInterface;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonOnboard;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonAuxiliaryModul;
        private Zallevia.EditorSDK.Forms.Label labelFieldbusDeviceName;
        private Zallevia.EditorSDK.Forms.TextBox textBoxFieldbusDeviceName;
        /// <summary>
        /// Caption for the reported device name, shown above its value panel, whose own label width
        /// is 0.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelReadOnlyFieldbusDeviceName;
        /// <summary>
        /// Displays the device name reported at runtime; ShowValueToolTip is on for this value.
        /// </summary>
        private ReadOnlyValuePanel readOnlyValuePanelFieldbusDeviceName;
        private Zallevia.EditorSDK.Forms.Label labelProfiEnergy;
        /// <summary>
        /// The field name is used as spelled throughout the class.
        /// </summary>
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxProfiEngergy;
        private System.Windows.Forms.ToolTip toolTip;

        #endregion Controls

        #region Constructor

        /// <summary>
        /// Constructor of panel
        /// </summary>
        public ProfinetOperationParametersPanel()
        {
            // Must run first, because the controls given help bookmarks below are null until
            // InitializeComponent creates them.
            InitializeComponent();

            // Setup help
            this.HelpInfo.HelpFile = "PROFINET";

            // Bookmarks into the "PROFINET" help file; editable controls use the Set… names.
            this.textBoxFieldbusDeviceName.HelpInfo.Bookmark = "SetDeviceName";
            this.checkBoxProfiEngergy.HelpInfo.Bookmark = "SetProfiEnergyMode";
            this.radioButtonOnboard.HelpInfo.Bookmark = "SetParamInterfaceOnboard";
            this.radioButtonAuxiliaryModul.HelpInfo.Bookmark = "SetParamInterfaceAuxiliaryModul";

            this.valuePanelIpAddress.HelpInfo.Bookmark = "SetIPAddress";
            this.valuePanelSubnetMask.HelpInfo.Bookmark = "SetSubnetMask";
            this.valuePanelDefaultGateway.HelpInfo.Bookmark = "SetDefaultGateway";

            // Read-only panels use the Get… bookmark names.
            this.readOnlyValuePanelFieldbusDeviceName.HelpInfo.Bookmark = "GetDeviceName";
            this.readOnlyValuePanelProfiEnergyActive.HelpInfo.Bookmark = "GetProfiEnergyMode";
            this.readOnlyValuePanelParamInterface.HelpInfo.Bookmark = "GetParamInterface";
            this.readOnlyValuePanelIpAddress.HelpInfo.Bookmark = "GetIPAddress";
            this.readOnlyValuePanelSubnetmask.HelpInfo.Bookmark = "GetSubnetMask";
            this.readOnlyValuePanelDefaultGateway.HelpInfo.Bookmark = "GetDefaultGateway";
            this.readOnlyValuePanelMacAddress0.HelpInfo.Bookmark = "GetMacAddress0";
            this.readOnlyValuePanelMacAddress1.HelpInfo.Bookmark = "GetMacAddress1";
            this.readOnlyValuePanelMacAddress2.HelpInfo.Bookmark = "GetMacAddress2";
        }

        #endregion Constructor

        #region Protected Methods

        /// <summary>
        /// Setups the connection between variables and editor controls.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Base bindings are set up before this panel adds its own.
            base.SetupDataBinding();

            // Editable controls bind to the variables under CmmpAs.Controller.FieldBus.ProfiNet,
            // the same node that IsValid checks and CommunicationAdapter lists.
            this.valuePanelIpAddress.ValueVarLink = Params.CmmpAs.Controller.FieldBus.ProfiNet.IpAddress;
            this.valuePanelSubnetMask.ValueVarLink = Params.CmmpAs.Controller.FieldBus.ProfiNet.SubnetMask;
            this.valuePanelDefaultGateway.ValueVarLink = Params.CmmpAs.Controller.FieldBus.ProfiNet.DefaultGateway;
            this.textBoxFieldbusDeviceName.ValueVarLink = Params.CmmpAs.Controller.FieldBus.ProfiNet.DeviceName;
            this.checkBoxProfiEngergy.CheckedVarLink = Params.CmmpAs.Controller.FieldBus.ProfiNet.ProfiEnergyMode;

            // Both buttons share ParameterisationInterface as their group variable, and GroupIndex
            // 0 or 1 tells them apart.
            this.radioButtonOnboard.GroupIndex = 0;
            this.radioButtonAuxiliaryModul.GroupIndex = 1;
            this.radioButtonOnboard.GroupVarLink = Params.CmmpAs.Controller.FieldBus.ProfiNet.ParameterisationInterface;
            this.radioButtonAuxiliaryModul.GroupVarLink = Params.CmmpAs.Controller.FieldBus.ProfiNet.ParameterisationInterface;

            // Read-only panels bind to the runtime ProfiNetSettings variables, which the cyclic
            // update commands sent in OnSelection and Online_ValueChanged keep refreshed.
            this.readOnlyValuePanelFieldbusDeviceName.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.DeviceName;
            this.readOnlyValuePanelProfiEnergyActive.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.ProfiEnergyMode;
            this.readOnlyValuePanelParamInterface.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.ParameterisationInterface;
            this.readOnlyValuePanelIpAddress.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.IpAddress;
            this.readOnlyValuePanelSubnetmask.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.SubnetMask;
            this.readOnlyValuePanelDefaultGateway.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.DefaultGateway;
            // MacAddress0 shows the bus node address, and MacAddress1 and MacAddress2 show port 1
            // and port 2.
            this.readOnlyValuePanelMacAddress0.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.MacAddressBusNode;
            this.readOnlyValuePanelMacAddress1.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.MacAddressPort1;
            this.readOnlyValuePanelMacAddress2.ValueVarLink = Params.Runtime.Device.FieldbusSettings.ProfiNetSettings.MacAddressPort2;

            //The dip switches are individual with individual names.
            //To display and set them at the panel, they need to be linked to each single dip switch display and set.
            this.dipSwitchUserControl1.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[0].SwitchedOn;
            // The index is zero-based and the control number one-based; for example,
            // dipSwitchUserControl8 maps to Switches[7].
            this.dipSwitchUserControl2.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[1].SwitchedOn;
            this.dipSwitchUserControl3.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[2].SwitchedOn;
            this.dipSwitchUserControl4.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[3].SwitchedOn;
            this.dipSwitchUserControl5.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[4].SwitchedOn;
            this.dipSwitchUserControl6.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[5].SwitchedOn;
            this.dipSwitchUserControl7.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[6].SwitchedOn;
            this.dipSwitchUserControl8.SwitchedOnVarLink = Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[7].SwitchedOn;

            //The dip switches should only be enabled when the device is online.
            this.dipSwitchUserControl1.EnabledVarLink = Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl2.EnabledVarLink = Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl3.EnabledVarLink = Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl4.EnabledVarLink = Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl5.EnabledVarLink = Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl6.EnabledVarLink = Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl7.EnabledVarLink = Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl8.EnabledVarLink = Params.Drives.Device.Status.Online;

        }

        # region Setup Translations

        /// <summary>
        /// Applies the translations to the labels.
        /// </summary>
        protected override void SetupTranslations()
        {
            // Base translations are applied before the panel-specific keys.
            base.SetupTranslations();

            // Panel "Configuration settings"
            this.groupBoxConfigSettings.TranslationKey = Translations.ProfiNetParameter.ID;
            // Editable and read-only fields share the same translation keys, so both columns show
            // the same captions.
            this.valuePanelIpAddress.LabelTranslationKey = Translations.ProfiNetIpAddress.ID;
            this.valuePanelSubnetMask.LabelTranslationKey = Translations.ProfiNetSubnetmask.ID;
            this.valuePanelDefaultGateway.LabelTranslationKey = Translations.ProfiNetGateway.ID;
            // Plain labels and check boxes use TranslationKey, and value panels use
            // LabelTranslationKey.
            labelFieldbusDeviceName.TranslationKey = Translations.ProfiNetFieldbusDeviceName.ID;
            labelProfiEnergy.TranslationKey = Translations.ProfiNetProfiEnergy.ID;
            // The check box text uses the ProfiEnergyModeActive key, while the label before it
            // uses ProfiEnergy.
            checkBoxProfiEngergy.TranslationKey = Translations.ProfiNetProfiEnergyModeActive.ID;
            labelRadioButtonParamInterface.TranslationKey = Translations.ProfiNetFieldbusParameterisationInterface.ID;
            radioButtonOnboard.TranslationKey = Translations.TypeParameterisationInterfaceOnBoard.ID;
            radioButtonAuxiliaryModul.TranslationKey = Translations.TypeParameterisationInterfaceAuxiliaryModul.ID;

            // Panel "Read Only Controller(device) settings"
            this.groupBoxControllerSettings.TranslationKey = Translations.ProfiNetCurrentSettings.ID;
            // Same keys as the editable panels above, for the values reported by the device.
            this.readOnlyValuePanelIpAddress.LabelTranslationKey = Translations.ProfiNetIpAddress.ID;
            this.readOnlyValuePanelSubnetmask.LabelTranslationKey = Translations.ProfiNetSubnetmask.ID;
            this.readOnlyValuePanelDefaultGateway.LabelTranslationKey = Translations.ProfiNetGateway.ID;
            labelReadOnlyFieldbusDeviceName.TranslationKey = Translations.ProfiNetFieldbusDeviceName.ID;
            // The reported ProfiEnergy value uses the plain ProfiEnergy key, not the "active" key
            // of the check box.
            readOnlyValuePanelProfiEnergyActive.LabelTranslationKey = Translations.ProfiNetProfiEnergy.ID;
            readOnlyValuePanelParamInterface.LabelTranslationKey = Translations.ProfiNetFieldbusParameterisationInterface.ID;
            readOnlyValuePanelMacAddress0.LabelTranslationKey = Translations.ProfiNetMacAddress0.ID;
            readOnlyValuePanelMacAddress1.LabelTranslationKey = Translations.ProfiNetMacAddress1.ID;
            readOnlyValuePanelMacAddress2.LabelTranslationKey = Translations.ProfiNetMacAddress2.ID;
        }

        #endregion Setup Translations

        #region Panel Selection

        /// <summary>
        /// Panel selection
        /// </summary>
        public override void OnSelection()
        {
            // Base selection logic runs before the handlers are attached.
            base.OnSelection();

            // Register events
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            // A change of the controller description only triggers a refresh of control states.
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += ControllerType_ValueChanged;
            // A change of the DIP switch value also leads to UpdateControls.
            Params.Runtime.Device.Safety.FSM.DipSwitch.Value.ValueChanged += DipSwitch_ValueChanged;

            // Start cyclic reading of device settings of this panel.
            if (Params.Drives.Device.Status.Online.Value)
            {
                // Sends the start of cyclic reading, then one immediate update; when offline,
                // neither is sent here, and Online_ValueChanged sends both once the device comes
                // online.
                ServiceProvider.SendCommand(Commands.StartCyclicUpdatePageFieldbusProfiNet, null);
                ServiceProvider.SendCommand(Commands.UpdatePageFieldbusProfiNet, null);
            }

            // Focus the current panel
            this.Focus();

            // Sets the initial control states, because the handlers fire only on later changes.
            this.UpdateControls();
        }

        /// <summary>
        /// Panel deselection
        /// </summary>
        public override void OnDeselection()
        {
            // Unregister events
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            // Removes exactly the handlers added in OnSelection; if one were left, this panel
            // would keep reacting after deselection.
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= ControllerType_ValueChanged;
            Params.Runtime.Device.Safety.FSM.DipSwitch.Value.ValueChanged -= DipSwitch_ValueChanged;

            // Stop cyclic reading of device settings of this panel.
            ServiceProvider.SendCommand(Commands.StopCyclicUpdatePageFieldbusProfiNet, null);

            // Runs last, after the stop command, which is sent whether or not the device is
            // online.
            base.OnDeselection();
        }

        #endregion Panel Selection

        #region Communication Adapter

        /// <summary>
        /// Each get builds a new adapter that lists the synchronised configuration variables and
        /// the command names for this page.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Each unit pairs a caption key with the variable's full name and a third string,
                // which is "IpAddress" for the three address fields and empty for the others.
                List<SynchronisationUnit> configurationList = new List<SynchronisationUnit>();
                configurationList.Add(new SynchronisationUnit(Translations.ProfiNetFieldbusDeviceName.ID, Params.CmmpAs.Controller.FieldBus.ProfiNet.DeviceName.FullName, string.Empty));
                configurationList.Add(new SynchronisationUnit(Translations.ProfiNetProfiEnergy.ID, Params.CmmpAs.Controller.FieldBus.ProfiNet.ProfiEnergyMode.FullName, string.Empty));
                configurationList.Add(new SynchronisationUnit(Translations.ProfiNetFieldbusParameterisationInterface.ID, Params.CmmpAs.Controller.FieldBus.ProfiNet.ParameterisationInterface.FullName, string.Empty));
                configurationList.Add(new SynchronisationUnit(Translations.ProfiNetIpAddress.ID, Params.CmmpAs.Controller.FieldBus.ProfiNet.IpAddress.FullName, "IpAddress"));
                configurationList.Add(new SynchronisationUnit(Translations.ProfiNetSubnetmask.ID, Params.CmmpAs.Controller.FieldBus.ProfiNet.SubnetMask.FullName, "IpAddress"));
                configurationList.Add(new SynchronisationUnit(Translations.ProfiNetGateway.ID, Params.CmmpAs.Controller.FieldBus.ProfiNet.DefaultGateway.FullName, "IpAddress"));

                string[] downloads = { "UploadPageFieldbusProfiNet" };
                string[] uploads = { "DownloadPageFieldbusProfiNet" };
                // The units are passed in the order they were added, along with the fieldbus tree
                // view caption key.
                return new CommunicationAdapter(
                    Translations.TreeViewFieldBus.ID,
                    downloads,
                    uploads,
                    configurationList.ToArray());
            }
        }

        #endregion Communication Adapter

        /// <summary>
        /// Returns true, if entries are valid
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            // Starts true, so with a single &= the result equals the Valid flag of the ProfiNet
            // node.
            bool bValid = true;

            // Validity is checked on the whole CmmpAs.Controller.FieldBus.ProfiNet node, not on
            // each field separately.
            bValid &= Params.CmmpAs.Controller.FieldBus.ProfiNet.GetVar().Valid;
            return bValid;
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Event handler for [Online_ValueChanged]
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            // Reads the current online value instead of using the event arguments.
            if (Params.Drives.Device.Status.Online.Value)
            {
                // Start cyclic reading of device settings of this panel.
                ServiceProvider.SendCommand(Commands.StartCyclicUpdatePageFieldbusProfiNet, null);
                // Requests one update right away after cyclic reading starts, as OnSelection does.
                ServiceProvider.SendCommand(Commands.UpdatePageFieldbusProfiNet, null);
            }

            // Runs for both transitions; going offline sends no stop command here, only
            // OnDeselection sends it.
            UpdateControls();
        }

        /// <summary>
        /// Only refreshes the control states; the bindings are not changed.
        /// </summary>
        private void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Only refreshes the control states; the switch controls follow their own variable links.
        /// </summary>
        private void DipSwitch_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Updates the availability of the controls
        /// </summary>
        private void UpdateControls()
        {
            // The online state alone decides which read-only controls are active; editable
            // controls and DIP switches are not touched here.
            bool bActive = Params.Drives.Device.Status.Online.Value;

            // groupBoxControllerSettings
            readOnlyValuePanelIpAddress.Deactivated = !bActive;
            readOnlyValuePanelSubnetmask.Deactivated = !bActive;
            readOnlyValuePanelDefaultGateway.Deactivated = !bActive;
            // The caption label is a plain Label and is greyed through Enabled, while the value
            // panels use Deactivated.
            labelReadOnlyFieldbusDeviceName.Enabled = bActive;
            readOnlyValuePanelFieldbusDeviceName.Deactivated = !bActive;
            readOnlyValuePanelProfiEnergyActive.Deactivated = !bActive;
            readOnlyValuePanelParamInterface.Deactivated = !bActive;
            readOnlyValuePanelMacAddress0.Deactivated = !bActive;
            readOnlyValuePanelMacAddress1.Deactivated = !bActive;
            readOnlyValuePanelMacAddress2.Deactivated = !bActive;
        }

        #endregion Private Methods

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called with disposing true; the base is
            // always called.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat6 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat7 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat8 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat9 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxDipSwitch = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelDipSwitchOn = new Zallevia.EditorSDK.Forms.Label();
            this.labelDipSwitch1 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl5 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.dipSwitchUserControl6 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch2 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl7 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch8 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDipSwitch3 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl8 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch7 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl4 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch4 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl3 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch6 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch5 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.groupBoxConfigSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxProfiEngergy = new Zallevia.EditorSDK.Forms.CheckBox();
            this.labelProfiEnergy = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxFieldbusDeviceName = new Zallevia.EditorSDK.Forms.TextBox();
            this.radioButtonAuxiliaryModul = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.valuePanelDefaultGateway = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.radioButtonOnboard = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.valuePanelSubnetMask = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelRadioButtonParamInterface = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelIpAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelFieldbusDeviceName = new Zallevia.EditorSDK.Forms.Label();
            this.labelSeperator1 = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.readOnlyValuePanelFieldbusDeviceName = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelParamInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelMacAddress0 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelSeperator3 = new Zallevia.EditorSDK.Forms.Label();
            this.readOnlyValuePanelProfiEnergyActive = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelMacAddress2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelMacAddress1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelReadOnlyFieldbusDeviceName = new Zallevia.EditorSDK.Forms.Label();
            this.readOnlyValuePanelDefaultGateway = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelSubnetmask = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelIpAddress = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelSeperator2 = new Zallevia.EditorSDK.Forms.Label();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxDipSwitch.SuspendLayout();
            this.groupBoxConfigSettings.SuspendLayout();
            this.groupBoxControllerSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDipSwitch
            // 
            this.groupBoxDipSwitch.ComponentsEnabled = true;
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitchOn);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch1);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl5);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl6);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch2);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl7);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch8);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch3);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl8);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch7);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl4);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch4);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl3);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch6);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl2);
            this.groupBoxDipSwitch.Controls.Add(this.labelDipSwitch5);
            this.groupBoxDipSwitch.Controls.Add(this.dipSwitchUserControl1);
            this.groupBoxDipSwitch.Location = new System.Drawing.Point(620, 47);
            this.groupBoxDipSwitch.Name = "groupBoxDipSwitch";
            this.groupBoxDipSwitch.Size = new System.Drawing.Size(83, 329);
            this.groupBoxDipSwitch.TabIndex = 85;
            this.groupBoxDipSwitch.TabStop = false;
            this.groupBoxDipSwitch.TranslationKey = null;
            // 
            // labelDipSwitchOn
            // 
            this.labelDipSwitchOn.DisplayFormat.ReadOnly = false;
            this.labelDipSwitchOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDipSwitchOn.Location = new System.Drawing.Point(10, 95);
            this.labelDipSwitchOn.Margin = new System.Windows.Forms.Padding(10, 0, 3, 3);
            this.labelDipSwitchOn.Name = "labelDipSwitchOn";
            this.labelDipSwitchOn.Size = new System.Drawing.Size(24, 12);
            this.labelDipSwitchOn.TabIndex = 99;
            this.labelDipSwitchOn.Text = "ON";
            this.labelDipSwitchOn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDipSwitchOn.TextVarLink = null;
            this.labelDipSwitchOn.Translate = false;
            // 
            // labelDipSwitch1
            // 
            this.labelDipSwitch1.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch1.Location = new System.Drawing.Point(59, 110);
            this.labelDipSwitch1.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch1.Name = "labelDipSwitch1";
            this.labelDipSwitch1.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch1.TabIndex = 98;
            this.labelDipSwitch1.Text = "1";
            this.labelDipSwitch1.TextVarLink = null;
            this.labelDipSwitch1.Translate = false;
            // 
            // dipSwitchUserControl5
            // 
            this.dipSwitchUserControl5.Command = null;
            this.dipSwitchUserControl5.LinkedVar = null;
            this.dipSwitchUserControl5.Location = new System.Drawing.Point(13, 174);
            this.dipSwitchUserControl5.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl5.Name = "dipSwitchUserControl5";
            this.dipSwitchUserControl5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl5.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl5.SwitchWidth = 12;
            this.dipSwitchUserControl5.TabIndex = 90;
            // 
            // dipSwitchUserControl6
            // 
            this.dipSwitchUserControl6.Command = null;
            this.dipSwitchUserControl6.LinkedVar = null;
            this.dipSwitchUserControl6.Location = new System.Drawing.Point(13, 190);
            this.dipSwitchUserControl6.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl6.Name = "dipSwitchUserControl6";
            this.dipSwitchUserControl6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl6.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl6.SwitchWidth = 12;
            this.dipSwitchUserControl6.TabIndex = 89;
            // 
            // labelDipSwitch2
            // 
            this.labelDipSwitch2.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch2.Location = new System.Drawing.Point(59, 126);
            this.labelDipSwitch2.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch2.Name = "labelDipSwitch2";
            this.labelDipSwitch2.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch2.TabIndex = 97;
            this.labelDipSwitch2.Text = "2";
            this.labelDipSwitch2.TextVarLink = null;
            this.labelDipSwitch2.Translate = false;
            // 
            // dipSwitchUserControl7
            // 
            this.dipSwitchUserControl7.Command = null;
            this.dipSwitchUserControl7.LinkedVar = null;
            this.dipSwitchUserControl7.Location = new System.Drawing.Point(13, 206);
            this.dipSwitchUserControl7.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl7.Name = "dipSwitchUserControl7";
            this.dipSwitchUserControl7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl7.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl7.SwitchWidth = 12;
            this.dipSwitchUserControl7.TabIndex = 88;
            // 
            // labelDipSwitch8
            // 
            this.labelDipSwitch8.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch8.Location = new System.Drawing.Point(59, 222);
            this.labelDipSwitch8.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch8.Name = "labelDipSwitch8";
            this.labelDipSwitch8.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch8.TabIndex = 91;
            this.labelDipSwitch8.Text = "8";
            this.labelDipSwitch8.TextVarLink = null;
            this.labelDipSwitch8.Translate = false;
            // 
            // labelDipSwitch3
            // 
            this.labelDipSwitch3.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch3.Location = new System.Drawing.Point(59, 142);
            this.labelDipSwitch3.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch3.Name = "labelDipSwitch3";
            this.labelDipSwitch3.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch3.TabIndex = 96;
            this.labelDipSwitch3.Text = "3";
            this.labelDipSwitch3.TextVarLink = null;
            this.labelDipSwitch3.Translate = false;
            // 
            // dipSwitchUserControl8
            // 
            this.dipSwitchUserControl8.Command = null;
            this.dipSwitchUserControl8.LinkedVar = null;
            this.dipSwitchUserControl8.Location = new System.Drawing.Point(13, 222);
            this.dipSwitchUserControl8.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl8.Name = "dipSwitchUserControl8";
            this.dipSwitchUserControl8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl8.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl8.SwitchWidth = 12;
            this.dipSwitchUserControl8.TabIndex = 87;
            // 
            // labelDipSwitch7
            // 
            this.labelDipSwitch7.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch7.Location = new System.Drawing.Point(59, 206);
            this.labelDipSwitch7.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch7.Name = "labelDipSwitch7";
            this.labelDipSwitch7.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch7.TabIndex = 92;
            this.labelDipSwitch7.Text = "7";
            this.labelDipSwitch7.TextVarLink = null;
            this.labelDipSwitch7.Translate = false;
            // 
            // dipSwitchUserControl4
            // 
            this.dipSwitchUserControl4.Command = null;
            this.dipSwitchUserControl4.LinkedVar = null;
            this.dipSwitchUserControl4.Location = new System.Drawing.Point(13, 158);
            this.dipSwitchUserControl4.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl4.Name = "dipSwitchUserControl4";
            this.dipSwitchUserControl4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl4.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl4.SwitchWidth = 12;
            this.dipSwitchUserControl4.TabIndex = 86;
            // 
            // labelDipSwitch4
            // 
            this.labelDipSwitch4.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch4.Location = new System.Drawing.Point(59, 158);
            this.labelDipSwitch4.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch4.Name = "labelDipSwitch4";
            this.labelDipSwitch4.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch4.TabIndex = 95;
            this.labelDipSwitch4.Text = "4";
            this.labelDipSwitch4.TextVarLink = null;
            this.labelDipSwitch4.Translate = false;
            // 
            // dipSwitchUserControl3
            // 
            this.dipSwitchUserControl3.Command = null;
            this.dipSwitchUserControl3.LinkedVar = null;
            this.dipSwitchUserControl3.Location = new System.Drawing.Point(13, 142);
            this.dipSwitchUserControl3.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl3.Name = "dipSwitchUserControl3";
            this.dipSwitchUserControl3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl3.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl3.SwitchWidth = 12;
            this.dipSwitchUserControl3.TabIndex = 85;
            // 
            // labelDipSwitch6
            // 
            this.labelDipSwitch6.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch6.Location = new System.Drawing.Point(59, 190);
            this.labelDipSwitch6.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch6.Name = "labelDipSwitch6";
            this.labelDipSwitch6.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch6.TabIndex = 93;
            this.labelDipSwitch6.Text = "6";
            this.labelDipSwitch6.TextVarLink = null;
            this.labelDipSwitch6.Translate = false;
            // 
            // dipSwitchUserControl2
            // 
            this.dipSwitchUserControl2.Command = null;
            this.dipSwitchUserControl2.LinkedVar = null;
            this.dipSwitchUserControl2.Location = new System.Drawing.Point(13, 126);
            this.dipSwitchUserControl2.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl2.Name = "dipSwitchUserControl2";
            this.dipSwitchUserControl2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl2.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl2.SwitchWidth = 12;
            this.dipSwitchUserControl2.TabIndex = 84;
            // 
            // labelDipSwitch5
            // 
            this.labelDipSwitch5.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch5.Location = new System.Drawing.Point(59, 174);
            this.labelDipSwitch5.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch5.Name = "labelDipSwitch5";
            this.labelDipSwitch5.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch5.TabIndex = 94;
            this.labelDipSwitch5.Text = "5";
            this.labelDipSwitch5.TextVarLink = null;
            this.labelDipSwitch5.Translate = false;
            // 
            // dipSwitchUserControl1
            // 
            this.dipSwitchUserControl1.Command = null;
            this.dipSwitchUserControl1.LinkedVar = null;
            this.dipSwitchUserControl1.Location = new System.Drawing.Point(13, 110);
            this.dipSwitchUserControl1.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl1.Name = "dipSwitchUserControl1";
            this.dipSwitchUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl1.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl1.SwitchWidth = 12;
            this.dipSwitchUserControl1.TabIndex = 83;
            // 
            // groupBoxConfigSettings
            // 
            this.groupBoxConfigSettings.ComponentsEnabled = true;
            this.groupBoxConfigSettings.Controls.Add(this.checkBoxProfiEngergy);
            this.groupBoxConfigSettings.Controls.Add(this.labelProfiEnergy);
            this.groupBoxConfigSettings.Controls.Add(this.textBoxFieldbusDeviceName);
            this.groupBoxConfigSettings.Controls.Add(this.radioButtonAuxiliaryModul);
            this.groupBoxConfigSettings.Controls.Add(this.valuePanelDefaultGateway);
            this.groupBoxConfigSettings.Controls.Add(this.radioButtonOnboard);
            this.groupBoxConfigSettings.Controls.Add(this.valuePanelSubnetMask);
            this.groupBoxConfigSettings.Controls.Add(this.labelRadioButtonParamInterface);
            this.groupBoxConfigSettings.Controls.Add(this.valuePanelIpAddress);
            this.groupBoxConfigSettings.Controls.Add(this.labelFieldbusDeviceName);
            this.groupBoxConfigSettings.Controls.Add(this.labelSeperator1);
            this.groupBoxConfigSettings.Location = new System.Drawing.Point(10, 47);
            this.groupBoxConfigSettings.Name = "groupBoxConfigSettings";
            this.groupBoxConfigSettings.Size = new System.Drawing.Size(284, 329);
            this.groupBoxConfigSettings.TabIndex = 89;
            this.groupBoxConfigSettings.TabStop = false;
            this.groupBoxConfigSettings.Text = "groupBoxConfigSettings";
            this.groupBoxConfigSettings.TranslationKey = null;
            // 
            // checkBoxProfiEngergy
            // 
            this.checkBoxProfiEngergy.AutoSize = true;
            this.checkBoxProfiEngergy.CheckedVarLink = null;
            this.checkBoxProfiEngergy.Location = new System.Drawing.Point(150, 73);
            this.checkBoxProfiEngergy.Name = "checkBoxProfiEngergy";
            this.checkBoxProfiEngergy.Size = new System.Drawing.Size(138, 19);
            this.checkBoxProfiEngergy.TabIndex = 92;
            this.checkBoxProfiEngergy.Text = "checkBoxProfiEngergy";
            this.checkBoxProfiEngergy.UseVisualStyleBackColor = true;
            // 
            // labelProfiEnergy
            // 
            this.labelProfiEnergy.AutoSize = true;
            this.labelProfiEnergy.DisplayFormat.ReadOnly = false;
            this.labelProfiEnergy.Location = new System.Drawing.Point(6, 74);
            this.labelProfiEnergy.Name = "labelProfiEnergy";
            this.labelProfiEnergy.Size = new System.Drawing.Size(83, 13);
            this.labelProfiEnergy.TabIndex = 96;
            this.labelProfiEnergy.Text = "labelProfiEnergy";
            this.labelProfiEnergy.TextVarLink = null;
            // 
            // textBoxFieldbusDeviceName
            // 
            this.textBoxFieldbusDeviceName.DisplayFormat.ReadOnly = false;
            this.textBoxFieldbusDeviceName.EditFormat.ReadOnly = false;
            this.textBoxFieldbusDeviceName.Location = new System.Drawing.Point(9, 41);
            this.textBoxFieldbusDeviceName.Name = "textBoxFieldbusDeviceName";
            this.textBoxFieldbusDeviceName.Size = new System.Drawing.Size(251, 20);
            this.textBoxFieldbusDeviceName.TabIndex = 95;
            this.textBoxFieldbusDeviceName.ValueVarLink = null;
            // 
            // radioButtonAuxiliaryModul
            // 
            this.radioButtonAuxiliaryModul.AutoSize = true;
            this.radioButtonAuxiliaryModul.Location = new System.Drawing.Point(150, 121);
            this.radioButtonAuxiliaryModul.Name = "radioButtonAuxiliaryModul";
            this.radioButtonAuxiliaryModul.Size = new System.Drawing.Size(146, 17);
            this.radioButtonAuxiliaryModul.TabIndex = 94;
            this.radioButtonAuxiliaryModul.TabStop = true;
            this.radioButtonAuxiliaryModul.Text = "radioButtonAuxiliaryModul";
            this.radioButtonAuxiliaryModul.TranslationKey = null;
            this.radioButtonAuxiliaryModul.UseVisualStyleBackColor = true;
            // 
            // valuePanelDefaultGateway
            // 
            this.valuePanelDefaultGateway.Command = null;
            this.valuePanelDefaultGateway.DisplayFormat.FormatString = "IP";
            this.valuePanelDefaultGateway.DisplayFormat.ReadOnly = false;
            this.valuePanelDefaultGateway.EditFormat.FormatString = "IP";
            this.valuePanelDefaultGateway.EditFormat.ReadOnly = false;
            this.valuePanelDefaultGateway.LabelText = "valuePanelDefaultGateway";
            this.valuePanelDefaultGateway.LabelWidth = 144;
            this.valuePanelDefaultGateway.LinkedVar = null;
            this.valuePanelDefaultGateway.Location = new System.Drawing.Point(6, 227);
            this.valuePanelDefaultGateway.MaxValue = 0;
            this.valuePanelDefaultGateway.MinValue = 0;
            this.valuePanelDefaultGateway.Name = "valuePanelDefaultGateway";
            this.valuePanelDefaultGateway.Size = new System.Drawing.Size(271, 24);
            this.valuePanelDefaultGateway.TabIndex = 6;
            this.valuePanelDefaultGateway.UnitTranslate = false;
            this.valuePanelDefaultGateway.UnitWidth = 15;
            this.valuePanelDefaultGateway.ValueMaxLength = 30;
            this.valuePanelDefaultGateway.ValueText = "";
            this.valuePanelDefaultGateway.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelDefaultGateway.ValueTranslate = false;
            // 
            // radioButtonOnboard
            // 
            this.radioButtonOnboard.AutoSize = true;
            this.radioButtonOnboard.Location = new System.Drawing.Point(150, 98);
            this.radioButtonOnboard.Name = "radioButtonOnboard";
            this.radioButtonOnboard.Size = new System.Drawing.Size(120, 17);
            this.radioButtonOnboard.TabIndex = 93;
            this.radioButtonOnboard.TabStop = true;
            this.radioButtonOnboard.Text = "radioButtonOnboard";
            this.radioButtonOnboard.TranslationKey = null;
            this.radioButtonOnboard.UseVisualStyleBackColor = true;
            // 
            // valuePanelSubnetMask
            // 
            this.valuePanelSubnetMask.Command = null;
            this.valuePanelSubnetMask.DisplayFormat.FormatString = "IP";
            this.valuePanelSubnetMask.DisplayFormat.ReadOnly = false;
            this.valuePanelSubnetMask.EditFormat.FormatString = "IP";
            this.valuePanelSubnetMask.EditFormat.ReadOnly = false;
            this.valuePanelSubnetMask.LabelText = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.LabelWidth = 144;
            this.valuePanelSubnetMask.LinkedVar = null;
            this.valuePanelSubnetMask.Location = new System.Drawing.Point(6, 197);
            this.valuePanelSubnetMask.MaxValue = 0;
            this.valuePanelSubnetMask.MinValue = 0;
            this.valuePanelSubnetMask.Name = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.Size = new System.Drawing.Size(271, 24);
            this.valuePanelSubnetMask.TabIndex = 5;
            this.valuePanelSubnetMask.UnitTranslate = false;
            this.valuePanelSubnetMask.UnitWidth = 15;
            this.valuePanelSubnetMask.ValueMaxLength = 30;
            this.valuePanelSubnetMask.ValueText = "";
            this.valuePanelSubnetMask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSubnetMask.ValueTranslate = false;
            // 
            // labelRadioButtonParamInterface
            // 
            this.labelRadioButtonParamInterface.AutoSize = true;
            this.labelRadioButtonParamInterface.DisplayFormat.ReadOnly = false;
            this.labelRadioButtonParamInterface.Location = new System.Drawing.Point(6, 100);
            this.labelRadioButtonParamInterface.Name = "labelRadioButtonParamInterface";
            this.labelRadioButtonParamInterface.Size = new System.Drawing.Size(160, 13);
            this.labelRadioButtonParamInterface.TabIndex = 92;
            this.labelRadioButtonParamInterface.Text = "labelRadioButtonParamInterface";
            this.labelRadioButtonParamInterface.TextVarLink = null;
            // 
            // valuePanelIpAddress
            // 
            this.valuePanelIpAddress.Command = null;
            this.valuePanelIpAddress.DisplayFormat.FormatString = "IP";
            this.valuePanelIpAddress.DisplayFormat.ReadOnly = false;
            this.valuePanelIpAddress.EditFormat.FormatString = "IP";
            this.valuePanelIpAddress.EditFormat.ReadOnly = false;
            this.valuePanelIpAddress.LabelText = "valuePanelIpAddress";
            this.valuePanelIpAddress.LabelWidth = 144;
            this.valuePanelIpAddress.LinkedVar = null;
            this.valuePanelIpAddress.Location = new System.Drawing.Point(6, 167);
            this.valuePanelIpAddress.MaxValue = 0;
            this.valuePanelIpAddress.MinValue = 0;
            this.valuePanelIpAddress.Name = "valuePanelIpAddress";
            this.valuePanelIpAddress.Size = new System.Drawing.Size(271, 24);
            this.valuePanelIpAddress.TabIndex = 4;
            this.valuePanelIpAddress.UnitTranslate = false;
            this.valuePanelIpAddress.UnitWidth = 15;
            this.valuePanelIpAddress.ValueMaxLength = 30;
            this.valuePanelIpAddress.ValueText = "";
            this.valuePanelIpAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelIpAddress.ValueTranslate = false;
            // 
            // labelFieldbusDeviceName
            // 
            this.labelFieldbusDeviceName.DisplayFormat.ReadOnly = false;
            this.labelFieldbusDeviceName.Location = new System.Drawing.Point(6, 19);
            this.labelFieldbusDeviceName.Name = "labelFieldbusDeviceName";
            this.labelFieldbusDeviceName.Size = new System.Drawing.Size(272, 24);
            this.labelFieldbusDeviceName.TabIndex = 1;
            this.labelFieldbusDeviceName.Text = "labelFieldbusDeviceName";
            this.labelFieldbusDeviceName.TextVarLink = null;
            // 
            // labelSeperator1
            // 
            this.labelSeperator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator1.DisplayFormat.ReadOnly = false;
            this.labelSeperator1.Location = new System.Drawing.Point(6, 153);
            this.labelSeperator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelSeperator1.Name = "labelSeperator1";
            this.labelSeperator1.Size = new System.Drawing.Size(271, 2);
            this.labelSeperator1.TabIndex = 91;
            this.labelSeperator1.TextVarLink = null;
            // 
            // groupBoxControllerSettings
            // 
            this.groupBoxControllerSettings.ComponentsEnabled = true;
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelFieldbusDeviceName);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelParamInterface);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelMacAddress0);
            this.groupBoxControllerSettings.Controls.Add(this.labelSeperator3);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelProfiEnergyActive);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelMacAddress2);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelMacAddress1);
            this.groupBoxControllerSettings.Controls.Add(this.labelReadOnlyFieldbusDeviceName);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelDefaultGateway);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelSubnetmask);
            this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelIpAddress);
            this.groupBoxControllerSettings.Controls.Add(this.labelSeperator2);
            this.groupBoxControllerSettings.Location = new System.Drawing.Point(300, 47);
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.Size = new System.Drawing.Size(314, 329);
            this.groupBoxControllerSettings.TabIndex = 90;
            this.groupBoxControllerSettings.TabStop = false;
            this.groupBoxControllerSettings.Text = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.TranslationKey = null;
            // 
            // readOnlyValuePanelFieldbusDeviceName
            // 
            this.readOnlyValuePanelFieldbusDeviceName.Command = null;
            this.readOnlyValuePanelFieldbusDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelFieldbusDeviceName.LabelText = "labelReadOnlyFieldbusDeviceName";
            this.readOnlyValuePanelFieldbusDeviceName.LabelTranslate = false;
            this.readOnlyValuePanelFieldbusDeviceName.LabelWidth = 0F;
            this.readOnlyValuePanelFieldbusDeviceName.LinkedVar = null;
            this.readOnlyValuePanelFieldbusDeviceName.Location = new System.Drawing.Point(6, 41);
            this.readOnlyValuePanelFieldbusDeviceName.Name = "readOnlyValuePanelFieldbusDeviceName";
            this.readOnlyValuePanelFieldbusDeviceName.ShowValueToolTip = true;
            this.readOnlyValuePanelFieldbusDeviceName.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelFieldbusDeviceName.TabIndex = 102;
            this.readOnlyValuePanelFieldbusDeviceName.TabStop = false;
            this.readOnlyValuePanelFieldbusDeviceName.UnitText = "";
            this.readOnlyValuePanelFieldbusDeviceName.UnitTranslate = false;
            this.readOnlyValuePanelFieldbusDeviceName.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.readOnlyValuePanelFieldbusDeviceName.ValueDisplayFormat = variantFormat1;
            this.readOnlyValuePanelFieldbusDeviceName.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelFieldbusDeviceName.ValueText = "readOnlyValuePanelFieldbusDeviceName";
            this.readOnlyValuePanelFieldbusDeviceName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelParamInterface
            // 
            this.readOnlyValuePanelParamInterface.Command = null;
            this.readOnlyValuePanelParamInterface.EnumBinding = true;
            this.readOnlyValuePanelParamInterface.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelParamInterface.LabelText = "readOnlyValuePanelParamInterface";
            this.readOnlyValuePanelParamInterface.LabelWidth = 144F;
            this.readOnlyValuePanelParamInterface.LinkedVar = null;
            this.readOnlyValuePanelParamInterface.Location = new System.Drawing.Point(6, 98);
            this.readOnlyValuePanelParamInterface.Name = "readOnlyValuePanelParamInterface";
            this.readOnlyValuePanelParamInterface.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelParamInterface.TabIndex = 9;
            this.readOnlyValuePanelParamInterface.TabStop = false;
            this.readOnlyValuePanelParamInterface.UnitText = "";
            this.readOnlyValuePanelParamInterface.UnitTranslate = false;
            this.readOnlyValuePanelParamInterface.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.readOnlyValuePanelParamInterface.ValueDisplayFormat = variantFormat2;
            this.readOnlyValuePanelParamInterface.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelParamInterface.ValueText = "";
            this.readOnlyValuePanelParamInterface.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelParamInterface.ValueTranslate = true;
            // 
            // readOnlyValuePanelMacAddress0
            // 
            this.readOnlyValuePanelMacAddress0.Command = null;
            this.readOnlyValuePanelMacAddress0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress0.LabelText = "readOnlyValuePanelMacAddress";
            this.readOnlyValuePanelMacAddress0.LabelWidth = 144F;
            this.readOnlyValuePanelMacAddress0.LinkedVar = null;
            this.readOnlyValuePanelMacAddress0.Location = new System.Drawing.Point(6, 239);
            this.readOnlyValuePanelMacAddress0.Name = "readOnlyValuePanelMacAddress0";
            this.readOnlyValuePanelMacAddress0.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelMacAddress0.TabIndex = 13;
            this.readOnlyValuePanelMacAddress0.TabStop = false;
            this.readOnlyValuePanelMacAddress0.UnitText = "";
            this.readOnlyValuePanelMacAddress0.UnitTranslate = false;
            this.readOnlyValuePanelMacAddress0.UnitWidth = 0F;
            variantFormat3.ReadOnly = false;
            this.readOnlyValuePanelMacAddress0.ValueDisplayFormat = variantFormat3;
            this.readOnlyValuePanelMacAddress0.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMacAddress0.ValueText = "";
            this.readOnlyValuePanelMacAddress0.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelSeperator3
            // 
            this.labelSeperator3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelSeperator3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator3.DisplayFormat.ReadOnly = false;
            this.labelSeperator3.Location = new System.Drawing.Point(6, 227);
            this.labelSeperator3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelSeperator3.Name = "labelSeperator3";
            this.labelSeperator3.Size = new System.Drawing.Size(302, 2);
            this.labelSeperator3.TabIndex = 101;
            this.labelSeperator3.TextVarLink = null;
            // 
            // readOnlyValuePanelProfiEnergyActive
            // 
            this.readOnlyValuePanelProfiEnergyActive.Command = null;
            this.readOnlyValuePanelProfiEnergyActive.EnumBinding = true;
            this.readOnlyValuePanelProfiEnergyActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelProfiEnergyActive.LabelText = "readOnlyValuePanelProfiEnergyActive";
            this.readOnlyValuePanelProfiEnergyActive.LabelWidth = 144F;
            this.readOnlyValuePanelProfiEnergyActive.LinkedVar = null;
            this.readOnlyValuePanelProfiEnergyActive.Location = new System.Drawing.Point(6, 71);
            this.readOnlyValuePanelProfiEnergyActive.Name = "readOnlyValuePanelProfiEnergyActive";
            this.readOnlyValuePanelProfiEnergyActive.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelProfiEnergyActive.TabIndex = 8;
            this.readOnlyValuePanelProfiEnergyActive.TabStop = false;
            this.readOnlyValuePanelProfiEnergyActive.UnitText = "";
            this.readOnlyValuePanelProfiEnergyActive.UnitTranslate = false;
            this.readOnlyValuePanelProfiEnergyActive.UnitWidth = 0F;
            variantFormat4.ReadOnly = false;
            this.readOnlyValuePanelProfiEnergyActive.ValueDisplayFormat = variantFormat4;
            this.readOnlyValuePanelProfiEnergyActive.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelProfiEnergyActive.ValueText = "";
            this.readOnlyValuePanelProfiEnergyActive.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelProfiEnergyActive.ValueTranslate = true;
            // 
            // readOnlyValuePanelMacAddress2
            // 
            this.readOnlyValuePanelMacAddress2.Command = null;
            this.readOnlyValuePanelMacAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress2.LabelText = "readOnlyValuePanelMacAddress2";
            this.readOnlyValuePanelMacAddress2.LabelWidth = 144F;
            this.readOnlyValuePanelMacAddress2.LinkedVar = null;
            this.readOnlyValuePanelMacAddress2.Location = new System.Drawing.Point(6, 299);
            this.readOnlyValuePanelMacAddress2.Name = "readOnlyValuePanelMacAddress2";
            this.readOnlyValuePanelMacAddress2.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelMacAddress2.TabIndex = 15;
            this.readOnlyValuePanelMacAddress2.TabStop = false;
            this.readOnlyValuePanelMacAddress2.UnitText = "";
            this.readOnlyValuePanelMacAddress2.UnitTranslate = false;
            this.readOnlyValuePanelMacAddress2.UnitWidth = 0F;
            variantFormat5.ReadOnly = false;
            this.readOnlyValuePanelMacAddress2.ValueDisplayFormat = variantFormat5;
            this.readOnlyValuePanelMacAddress2.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMacAddress2.ValueText = "";
            this.readOnlyValuePanelMacAddress2.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelMacAddress1
            // 
            this.readOnlyValuePanelMacAddress1.Command = null;
            this.readOnlyValuePanelMacAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelMacAddress1.LabelText = "readOnlyValuePanelMacAddress1";
            this.readOnlyValuePanelMacAddress1.LabelWidth = 144F;
            this.readOnlyValuePanelMacAddress1.LinkedVar = null;
            this.readOnlyValuePanelMacAddress1.Location = new System.Drawing.Point(6, 269);
            this.readOnlyValuePanelMacAddress1.Name = "readOnlyValuePanelMacAddress1";
            this.readOnlyValuePanelMacAddress1.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelMacAddress1.TabIndex = 14;
            this.readOnlyValuePanelMacAddress1.TabStop = false;
            this.readOnlyValuePanelMacAddress1.UnitText = "";
            this.readOnlyValuePanelMacAddress1.UnitTranslate = false;
            this.readOnlyValuePanelMacAddress1.UnitWidth = 0F;
            variantFormat6.ReadOnly = false;
            this.readOnlyValuePanelMacAddress1.ValueDisplayFormat = variantFormat6;
            this.readOnlyValuePanelMacAddress1.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMacAddress1.ValueText = "";
            this.readOnlyValuePanelMacAddress1.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelReadOnlyFieldbusDeviceName
            // 
            this.labelReadOnlyFieldbusDeviceName.DisplayFormat.ReadOnly = false;
            this.labelReadOnlyFieldbusDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelReadOnlyFieldbusDeviceName.Location = new System.Drawing.Point(6, 19);
            this.labelReadOnlyFieldbusDeviceName.Name = "labelReadOnlyFieldbusDeviceName";
            this.labelReadOnlyFieldbusDeviceName.Size = new System.Drawing.Size(296, 24);
            this.labelReadOnlyFieldbusDeviceName.TabIndex = 7;
            this.labelReadOnlyFieldbusDeviceName.Text = "labelReadOnlyFieldbusDeviceName";
            this.labelReadOnlyFieldbusDeviceName.TextVarLink = null;
            // 
            // readOnlyValuePanelDefaultGateway
            // 
            this.readOnlyValuePanelDefaultGateway.Command = null;
            this.readOnlyValuePanelDefaultGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelDefaultGateway.LabelText = "readOnlyValuePanelDefaultGateway";
            this.readOnlyValuePanelDefaultGateway.LabelWidth = 144F;
            this.readOnlyValuePanelDefaultGateway.LinkedVar = null;
            this.readOnlyValuePanelDefaultGateway.Location = new System.Drawing.Point(6, 197);
            this.readOnlyValuePanelDefaultGateway.Name = "readOnlyValuePanelDefaultGateway";
            this.readOnlyValuePanelDefaultGateway.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelDefaultGateway.TabIndex = 12;
            this.readOnlyValuePanelDefaultGateway.TabStop = false;
            this.readOnlyValuePanelDefaultGateway.UnitText = "";
            this.readOnlyValuePanelDefaultGateway.UnitTranslate = false;
            this.readOnlyValuePanelDefaultGateway.UnitWidth = 0F;
            variantFormat7.FormatString = "IP";
            variantFormat7.ReadOnly = false;
            this.readOnlyValuePanelDefaultGateway.ValueDisplayFormat = variantFormat7;
            this.readOnlyValuePanelDefaultGateway.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelDefaultGateway.ValueText = "";
            this.readOnlyValuePanelDefaultGateway.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelSubnetmask
            // 
            this.readOnlyValuePanelSubnetmask.Command = null;
            this.readOnlyValuePanelSubnetmask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelSubnetmask.LabelText = "readOnlyValuePanelSubnetmask";
            this.readOnlyValuePanelSubnetmask.LabelWidth = 144F;
            this.readOnlyValuePanelSubnetmask.LinkedVar = null;
            this.readOnlyValuePanelSubnetmask.Location = new System.Drawing.Point(6, 167);
            this.readOnlyValuePanelSubnetmask.Name = "readOnlyValuePanelSubnetmask";
            this.readOnlyValuePanelSubnetmask.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelSubnetmask.TabIndex = 11;
            this.readOnlyValuePanelSubnetmask.TabStop = false;
            this.readOnlyValuePanelSubnetmask.UnitText = "";
            this.readOnlyValuePanelSubnetmask.UnitTranslate = false;
            this.readOnlyValuePanelSubnetmask.UnitWidth = 0F;
            variantFormat8.FormatString = "IP";
            variantFormat8.ReadOnly = false;
            this.readOnlyValuePanelSubnetmask.ValueDisplayFormat = variantFormat8;
            this.readOnlyValuePanelSubnetmask.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelSubnetmask.ValueText = "";
            this.readOnlyValuePanelSubnetmask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelIpAddress
            // 
            this.readOnlyValuePanelIpAddress.Command = null;
            this.readOnlyValuePanelIpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.readOnlyValuePanelIpAddress.LabelText = "readOnlyValuePanelIpAddress";
            this.readOnlyValuePanelIpAddress.LabelWidth = 144F;
            this.readOnlyValuePanelIpAddress.LinkedVar = null;
            this.readOnlyValuePanelIpAddress.Location = new System.Drawing.Point(6, 137);
            this.readOnlyValuePanelIpAddress.Name = "readOnlyValuePanelIpAddress";
            this.readOnlyValuePanelIpAddress.Size = new System.Drawing.Size(296, 24);
            this.readOnlyValuePanelIpAddress.TabIndex = 10;
            this.readOnlyValuePanelIpAddress.TabStop = false;
            this.readOnlyValuePanelIpAddress.UnitText = "";
            this.readOnlyValuePanelIpAddress.UnitTranslate = false;
            this.readOnlyValuePanelIpAddress.UnitWidth = 0F;
            variantFormat9.FormatString = "IP";
            variantFormat9.ReadOnly = false;
            this.readOnlyValuePanelIpAddress.ValueDisplayFormat = variantFormat9;
            this.readOnlyValuePanelIpAddress.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelIpAddress.ValueText = "";
            this.readOnlyValuePanelIpAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelSeperator2
            // 
            this.labelSeperator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelSeperator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator2.DisplayFormat.ReadOnly = false;
            this.labelSeperator2.Location = new System.Drawing.Point(6, 127);
            this.labelSeperator2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelSeperator2.Name = "labelSeperator2";
            this.labelSeperator2.Size = new System.Drawing.Size(302, 2);
            this.labelSeperator2.TabIndex = 90;
            this.labelSeperator2.TextVarLink = null;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.DangerousNameTranslationKey = null;
            this.warningControl.Location = new System.Drawing.Point(10, 382);
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(693, 66);
            this.warningControl.TabIndex = 91;
            this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.DangerousAndAllFieldbusParameters;
            // 
            // ProfinetOperationParametersPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxControllerSettings);
            this.Controls.Add(this.groupBoxConfigSettings);
            this.Controls.Add(this.groupBoxDipSwitch);
            this.DoubleBuffered = true;
            this.Enabled = false;
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProfinetOperationParametersPanel";
            this.Size = new System.Drawing.Size(1336, 580);
            this.Controls.SetChildIndex(this.groupBoxDipSwitch, 0);
            this.Controls.SetChildIndex(this.groupBoxConfigSettings, 0);
            this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.groupBoxDipSwitch.ResumeLayout(false);
            this.groupBoxConfigSettings.ResumeLayout(false);
            this.groupBoxConfigSettings.PerformLayout();
            this.groupBoxControllerSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

    }
}
