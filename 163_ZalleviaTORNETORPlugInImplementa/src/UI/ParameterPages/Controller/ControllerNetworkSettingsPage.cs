/*
 * Parameter page that shows the current IP mode and address, edits the control-via-Ethernet port
 * and the connection timeout, and has a button that asks the host to open the IP configuration
 * dialog. OnSelection subscribes five handlers to device, plugin and data variables, and
 * OnDeselection removes the same five, so the two lists must stay paired. Each handler funnels
 * into one of three Update helpers that set enabled, visible or deactivated state. The
 * CommunicationAdapter property ties the port panel to the UploadNetworkSettings and
 * DownloadNetworkSettings commands, except for the LK bus protocol, which gets no synchronisation
 * unit.
 */
using System;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.Controller
{
    /// <summary>
    /// contol page for network settings in case of ethernet control
    /// </summary>
    internal class ControllerNetworkSettingsPage : CmmoBaseMainPage
    {
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControlViaEthernet;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCurrentConfiguration;
        /// <summary>
        /// Port editor. Its own ValueChanged event, wired in InitializeComponent, drives the port
        /// hint, and it is the only control the adapter synchronises.
        /// </summary>
        private CmmoBaseValuePanel cmmoBaseValuePanelControlViaEthernetPort;
        private ReadOnlyValuePanel readOnlyValuePanelCurrentMode;
        private ReadOnlyValuePanel readOnlyValuePanelCurrentIp;
        private Zallevia.EditorSDK.Forms.Button buttonShowIpConfigurationDialog;
        private CmmoBaseValuePanel cmmoBaseValuePanelTimeout;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTimeoutMonitoring;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxActive;
        /// <summary>
        /// Reset-required warning at the bottom of the page. Nothing on this page toggles its
        /// visibility; only its text key and size are set.
        /// </summary>
        private CmmoBaseWarningControl warningControl;
        /// <summary>
        /// Hint shown only when the port text is exactly 7508 (see UpdateWarningVisibility).
        /// </summary>
        private CmmoBaseWarningControl ethernetPortWarning;
        /// <summary>
        /// Container that owns the three group boxes, which are created with it and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ControllerNetworkSettingsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Built fresh on each get from the current bus protocol value, so a protocol change takes
        /// effect the next time the adapter is read.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> synchronizationUnits = new List<SynchronisationUnit>();

                switch (this.Params.CmmoBase.Data.Identification.BusProtocol.Value)
                {
                    // For LK the list stays empty, and the adapter is created with no
                    // synchronisation units.
                    case CMMOBaseVarsT.BusProtocolsEnum.LK:
                        {
                            break;
                        }
                    default:
                        {
                            // Every other protocol synchronises the port panel.
                            synchronizationUnits.Add(new SynchronisationUnitCmmoBase(this.cmmoBaseValuePanelControlViaEthernetPort));
                            break;
                        }
                }

                return new CommunicationAdapter(
                    Translations.ParameterPageController.ID,
                    new string[] { "UploadNetworkSettings" },
                    new string[] { "DownloadNetworkSettings" },
                    synchronizationUnits.ToArray());
            }
        }

        #region Control page life cycle methods

        /// <summary>
        /// called if the control page is activated 
        /// implements the routines for showing the control page data in the user controls
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            // attach routine for variable changes
            this.Params.CmmoBase.Data.Controller.NetworkSettings.ConnectionTimeoutActive.ValueChanged += this.ConnectionTimeoutActive_ValueChanged;
            // A bus protocol change only refreshes enabled state; the adapter reads the protocol
            // itself on each access.
            this.Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += this.BusProtocolValueChanged;
	        this.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.ValueChanged += this.ConnectionStatus_ValueChanged;

            this.Params.Drives.Device.Status.Online.ValueChanged += this.Online_ValueChanged;
            this.Params.Drives.Plugin.Status.WriteAccess.ValueChanged += this.WriteAccess_ValueChanged;

            // update warning text visibility
            // update timeout mode info
            this.UpdateWarningVisibility();
            this.UpdateTimeoutInfo();
            // Handlers fire only on later changes, so all three helpers run once here to match the
            // controls to values that may have changed while the page was deselected.
            this.UpdateControls();
        }

        /// <summary>
        /// called if control page is deactivated
        /// implements the deregistration of used members
        /// </summary>
        public override void OnDeselection()
        {
            // Each subscription made in OnSelection is removed here. A handler left attached would
            // keep this page referenced by the shared variables and keep updating it while hidden.
            this.Params.CmmoBase.Data.Controller.NetworkSettings.ConnectionTimeoutActive.ValueChanged -= this.ConnectionTimeoutActive_ValueChanged;
            this.Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= this.BusProtocolValueChanged;
            this.Params.Drives.Device.Status.Online.ValueChanged -= this.Online_ValueChanged;
            this.Params.Drives.Plugin.Status.WriteAccess.ValueChanged -= this.WriteAccess_ValueChanged;
            this.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.ValueChanged -= this.ConnectionStatus_ValueChanged;

            base.OnDeselection();
        }

        /// <summary>
        /// check if page content is valid
        /// </summary>
        /// <returns>valid flag</returns>
        public override bool IsValid()
        {
            // Reports the Valid flag of the whole NetworkSettings group rather than checking each
            // control.
            return this.Params.CmmoBase.Data.Controller.NetworkSettings.GetVar().Valid;
        }

        #endregion

        #region Setup

        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            this.buttonShowIpConfigurationDialog.TranslationKey = Translations.ParameterPageNetworkSettingsButtonSetNetworkSettings.ID;
            this.groupBoxCurrentConfiguration.TranslationKey = Translations.ParameterPageNetworkSettingsCurrentSettings.ID;
            this.readOnlyValuePanelCurrentMode.LabelTranslationKey = Translations.ParameterPageNetworkSettingsCurrentMode.ID;
            this.readOnlyValuePanelCurrentIp.LabelTranslationKey = Translations.ParameterPageNetworkSettingsCurrentIp.ID;
            this.groupBoxControlViaEthernet.TranslationKey = Translations.ParameterPageNetworkSettingsControlViaEthernet.ID;
            this.cmmoBaseValuePanelControlViaEthernetPort.LabelTranslationKey = Translations.ParameterPageNetworkSettingsPort.ID;
            this.ethernetPortWarning.MessageTranslationKey = Translations.ParameterPageNetworkSettingsPortWarning.ID;
            this.groupBoxTimeoutMonitoring.TranslationKey = Translations.ParameterPageNetworkSettingsTimeoutMonitoring.ID;
            this.checkBoxActive.TranslationKey = Translations.ParameterPageNetworkSettingsTimeoutActive.ID;
            this.cmmoBaseValuePanelTimeout.LabelTranslationKey = Translations.ParameterPageNetworkSettingsTimeout.ID;

            // Literal key, unlike the generated Translations IDs used above.
            this.warningControl.MessageTranslationKey = "WarningText.ResetRequired";
        }

        protected override void SetupDataBinding()
        {
            // The two read-only panels bind to runtime CurrentState values. The port and timeout
            // panels bind to the editable Data.Controller.NetworkSettings variables.
            this.readOnlyValuePanelCurrentMode.ValueVarLink = this.Params.CmmoBase.Runtime.IpConfiguration.IpMode.CurrentState;
            this.readOnlyValuePanelCurrentIp.ValueVarLink = this.Params.CmmoBase.Runtime.IpConfiguration.IpV4Address.CurrentState;
            this.cmmoBaseValuePanelControlViaEthernetPort.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.NetworkSettings.ControlViaEthernet.Port;
            // The checkbox writes ConnectionTimeoutActive, whose ValueChanged then runs
            // UpdateTimeoutInfo while the page is selected.
            this.checkBoxActive.CheckedVarLink = this.Params.CmmoBase.Data.Controller.NetworkSettings.ConnectionTimeoutActive;
            this.cmmoBaseValuePanelTimeout.LimitedValueVarLink = this.Params.CmmoBase.Data.Controller.NetworkSettings.ConnectionTimeout;
        }

        protected override void SetupUnitTypes()
        {
            base.SetupUnitTypes();
            // Only the timeout panel gets a unit type; the port panel keeps an empty unit text.
            this.cmmoBaseValuePanelTimeout.UnitType = "TimeSeconds";
        }

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "ControllerNetworkSettings";

            this.readOnlyValuePanelCurrentIp.HelpInfo.Bookmark = "CurrentIp";
            this.readOnlyValuePanelCurrentMode.HelpInfo.Bookmark = "CurrentMode";
            this.buttonShowIpConfigurationDialog.HelpInfo.Bookmark = "ShowIpConfigurationDialog";
            this.cmmoBaseValuePanelControlViaEthernetPort.Bookmark = "ControlViaEthernetPort";
            this.cmmoBaseValuePanelTimeout.Bookmark = "ConnectionTimeout";
            this.checkBoxActive.HelpInfo.Bookmark = "ConnectionTimeoutActive";
        }

        /// <summary>
        /// resize the warning controls
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            //make sure the warning fits
            this.warningControl.AutoResize();
            this.ethernetPortWarning.AutoResize();
        }

        #endregion

        #region Action methods

        private void ButtonShowIpConfigurationDialog_Click(object sender, EventArgs e)
        {
            // The page only sends the ShowIpConfiguration command with empty arguments; whoever
            // handles that command opens the dialog.
            this.ServiceProvider.SendCommand("ShowIpConfiguration", CommandEventArgs.Empty);
        }

        private void CmmoBaseValuePanelControlViaEthernetPort_ValueChanged(object sender, DataViewEventArgs e)
        {
            // Fires from the panel itself, not from a variable. It is not detached in
            // OnDeselection, so it stays attached for the page's lifetime.
            this.UpdateWarningVisibility();
        }

        private void ConnectionTimeoutActive_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateTimeoutInfo();
        }

        /// <summary>
        /// Online, write access, connection status and bus protocol all feed UpdateControls, which
        /// recomputes every input from scratch, so the order of events does not matter.
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void WriteAccess_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void ConnectionStatus_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void BusProtocolValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        #endregion

        #region helpers

        private void UpdateControls()
        {
            bool isOnline = this.Params.Drives.Device.Status.Online.Value;
			bool hasWriteAccess = this.Params.Drives.Plugin.Status.WriteAccess.Value;
			// Any status other than Active counts as not connected.
			bool isConnected = this.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;

            CMMOBaseVarsT.BusProtocolsEnum busProtocol = this.Params.CmmoBase.Data.Identification.BusProtocol.Value;

            // All three conditions must hold. For example, being online with write access but with
            // a status other than Active leaves the button disabled.
            this.buttonShowIpConfigurationDialog.Enabled = isOnline && hasWriteAccess && isConnected;
            // With LK, the whole Ethernet group is disabled, port field and hint included. This
            // matches the adapter, which synchronises nothing for LK.
            this.groupBoxControlViaEthernet.Enabled = busProtocol != CMMOBaseVarsT.BusProtocolsEnum.LK;
        }

        /// <summary>
        /// evaluates correct value for port and adjusts warning visibility
        /// </summary>
        private void UpdateWarningVisibility()
        {
            // Exact string match on the displayed text, so text with extra characters, such as
            // leading zeros or spaces, does not show the hint.
            bool warningVisibility = this.cmmoBaseValuePanelControlViaEthernetPort.ValueText.Equals("7508");
            this.ethernetPortWarning.Visible = warningVisibility;
        }

        /// <summary>
        /// evaluates correct status of timeout value and adjusts control status
        /// </summary>
        private void UpdateTimeoutInfo()
        {
            // Deactivated is the inverse of ConnectionTimeoutActive, so unchecking the box
            // deactivates the timeout field.
            this.cmmoBaseValuePanelTimeout.Deactivated = !this.Params.CmmoBase.Data.Controller.NetworkSettings.ConnectionTimeoutActive.Value;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; child controls are disposed through the base
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds the controls with design-time German and English placeholder
        /// texts and wires the button Click and the port panel ValueChanged. The displayed strings
        /// come from the translation keys set in SetupTranslations.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            VariantFormat variantFormatCurrentIp = new VariantFormat();
            VariantFormat variantFormatCurrentMode = new VariantFormat();
            this.groupBoxCurrentConfiguration = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonShowIpConfigurationDialog = new Zallevia.EditorSDK.Forms.Button();
            this.readOnlyValuePanelCurrentIp = new ReadOnlyValuePanel();
            this.readOnlyValuePanelCurrentMode = new ReadOnlyValuePanel();
            this.groupBoxControlViaEthernet = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ethernetPortWarning = new CmmoBaseWarningControl();
            this.cmmoBaseValuePanelControlViaEthernetPort = new CmmoBaseValuePanel();
            this.cmmoBaseValuePanelTimeout = new CmmoBaseValuePanel();
            this.groupBoxTimeoutMonitoring = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxActive = new Zallevia.EditorSDK.Forms.CheckBox();
            this.warningControl = new CmmoBaseWarningControl();
            this.groupBoxCurrentConfiguration.SuspendLayout();
            this.groupBoxControlViaEthernet.SuspendLayout();
            this.groupBoxTimeoutMonitoring.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCurrentConfiguration
            // 
            this.groupBoxCurrentConfiguration.ComponentsEnabled = true;
            this.groupBoxCurrentConfiguration.Controls.Add(this.buttonShowIpConfigurationDialog);
            this.groupBoxCurrentConfiguration.Controls.Add(this.readOnlyValuePanelCurrentIp);
            this.groupBoxCurrentConfiguration.Controls.Add(this.readOnlyValuePanelCurrentMode);
            this.groupBoxCurrentConfiguration.Location = new System.Drawing.Point(10, 55);
            this.groupBoxCurrentConfiguration.Name = "groupBoxCurrentConfiguration";
            this.groupBoxCurrentConfiguration.Size = new System.Drawing.Size(533, 69);
            this.groupBoxCurrentConfiguration.TabIndex = 8;
            this.groupBoxCurrentConfiguration.TabStop = false;
            this.groupBoxCurrentConfiguration.Text = "Current Configuration";
            this.groupBoxCurrentConfiguration.TranslationKey = null;
            // 
            // buttonShowIpConfigurationDialog
            // 
            this.buttonShowIpConfigurationDialog.Command = null;
            this.buttonShowIpConfigurationDialog.Location = new System.Drawing.Point(375, 12);
            this.buttonShowIpConfigurationDialog.MouseDownCommand = null;
            this.buttonShowIpConfigurationDialog.MouseUpCommand = null;
            this.buttonShowIpConfigurationDialog.Name = "buttonShowIpConfigurationDialog";
            this.buttonShowIpConfigurationDialog.Size = new System.Drawing.Size(152, 44);
            this.buttonShowIpConfigurationDialog.TabIndex = 54;
            this.buttonShowIpConfigurationDialog.Text = "Netzwerkeinstellungen festlegen...";
            this.buttonShowIpConfigurationDialog.UseVisualStyleBackColor = true;
            this.buttonShowIpConfigurationDialog.Click += new System.EventHandler(this.ButtonShowIpConfigurationDialog_Click);
            // 
            // readOnlyValuePanelCurrentIp
            // 
            this.readOnlyValuePanelCurrentIp.Command = null;
            this.readOnlyValuePanelCurrentIp.LabelText = "Current IP:";
            this.readOnlyValuePanelCurrentIp.LabelWidth = 144F;
            this.readOnlyValuePanelCurrentIp.LinkedVar = null;
            this.readOnlyValuePanelCurrentIp.Location = new System.Drawing.Point(9, 39);
            this.readOnlyValuePanelCurrentIp.Name = "readOnlyValuePanelCurrentIp";
            this.readOnlyValuePanelCurrentIp.Size = new System.Drawing.Size(324, 24);
            this.readOnlyValuePanelCurrentIp.TabIndex = 53;
            this.readOnlyValuePanelCurrentIp.UnitText = "";
            this.readOnlyValuePanelCurrentIp.UnitWidth = 0F;
            variantFormatCurrentIp.FormatString = "IP";
            variantFormatCurrentIp.ReadOnly = false;
            this.readOnlyValuePanelCurrentIp.ValueDisplayFormat = variantFormatCurrentIp;
            this.readOnlyValuePanelCurrentIp.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelCurrentIp.ValueText = "000.000.000.000";
            // 
            // readOnlyValuePanelCurrentMode
            // 
            this.readOnlyValuePanelCurrentMode.Command = null;
            this.readOnlyValuePanelCurrentMode.EnumBinding = true;
            this.readOnlyValuePanelCurrentMode.LabelText = "Current Mode:";
            this.readOnlyValuePanelCurrentMode.LabelWidth = 144F;
            this.readOnlyValuePanelCurrentMode.LinkedVar = null;
            this.readOnlyValuePanelCurrentMode.Location = new System.Drawing.Point(9, 19);
            this.readOnlyValuePanelCurrentMode.Name = "readOnlyValuePanelCurrentMode";
            this.readOnlyValuePanelCurrentMode.Size = new System.Drawing.Size(324, 24);
            this.readOnlyValuePanelCurrentMode.TabIndex = 52;
            this.readOnlyValuePanelCurrentMode.UnitText = "";
            this.readOnlyValuePanelCurrentMode.UnitTranslate = false;
            this.readOnlyValuePanelCurrentMode.UnitWidth = 0F;
            variantFormatCurrentMode.ReadOnly = false;
            this.readOnlyValuePanelCurrentMode.ValueDisplayFormat = variantFormatCurrentMode;
            this.readOnlyValuePanelCurrentMode.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelCurrentMode.ValueText = "";
            this.readOnlyValuePanelCurrentMode.ValueTranslate = true;
            // 
            // groupBoxControlViaEthernet
            // 
            this.groupBoxControlViaEthernet.ComponentsEnabled = true;
            this.groupBoxControlViaEthernet.Controls.Add(this.ethernetPortWarning);
            this.groupBoxControlViaEthernet.Controls.Add(this.cmmoBaseValuePanelControlViaEthernetPort);
            this.groupBoxControlViaEthernet.Location = new System.Drawing.Point(10, 130);
            this.groupBoxControlViaEthernet.Name = "groupBoxControlViaEthernet";
            this.groupBoxControlViaEthernet.Size = new System.Drawing.Size(533, 66);
            this.groupBoxControlViaEthernet.TabIndex = 4;
            this.groupBoxControlViaEthernet.TabStop = false;
            this.groupBoxControlViaEthernet.Text = "Control via ethernet";
            this.groupBoxControlViaEthernet.TranslationKey = null;
            // 
            // ethernetPortWarning
            // 
            this.ethernetPortWarning.BackColor = System.Drawing.SystemColors.Control;
            this.ethernetPortWarning.Command = null;
            this.ethernetPortWarning.LinkedVar = null;
            this.ethernetPortWarning.Location = new System.Drawing.Point(251, 10);
            this.ethernetPortWarning.Margin = new System.Windows.Forms.Padding(4);
            this.ethernetPortWarning.MessageText = "";
            this.ethernetPortWarning.MessageTranslationKey = null;
            this.ethernetPortWarning.MessageType = MessageUserControl.MessageTypes.Hint;
            this.ethernetPortWarning.Name = "ethernetPortWarning";
            this.ethernetPortWarning.Size = new System.Drawing.Size(276, 50);
            this.ethernetPortWarning.TabIndex = 28;
            this.ethernetPortWarning.Translate = true;
            // 
            // cmmoBaseValuePanelControlViaEthernetPort
            // 
            this.cmmoBaseValuePanelControlViaEthernetPort.Command = null;
            this.cmmoBaseValuePanelControlViaEthernetPort.LabelText = "Port";
            this.cmmoBaseValuePanelControlViaEthernetPort.LabelWidth = 104F;
            this.cmmoBaseValuePanelControlViaEthernetPort.LinkedVar = null;
            this.cmmoBaseValuePanelControlViaEthernetPort.Location = new System.Drawing.Point(9, 26);
            this.cmmoBaseValuePanelControlViaEthernetPort.Margin = new System.Windows.Forms.Padding(4);
            this.cmmoBaseValuePanelControlViaEthernetPort.Name = "cmmoBaseValuePanelControlViaEthernetPort";
            this.cmmoBaseValuePanelControlViaEthernetPort.Size = new System.Drawing.Size(224, 24);
            this.cmmoBaseValuePanelControlViaEthernetPort.TabIndex = 23;
            this.cmmoBaseValuePanelControlViaEthernetPort.UnitText = "";
            this.cmmoBaseValuePanelControlViaEthernetPort.UnitWidth = 56F;
            this.cmmoBaseValuePanelControlViaEthernetPort.ValueText = "";
            this.cmmoBaseValuePanelControlViaEthernetPort.ValueChanged += new DataViewEventHandler(this.CmmoBaseValuePanelControlViaEthernetPort_ValueChanged);
            // 
            // cmmoBaseValuePanelTimeout
            // 
            this.cmmoBaseValuePanelTimeout.Command = null;
            this.cmmoBaseValuePanelTimeout.LabelText = "Timeout:";
            this.cmmoBaseValuePanelTimeout.LabelWidth = 144F;
            this.cmmoBaseValuePanelTimeout.LinkedVar = null;
            this.cmmoBaseValuePanelTimeout.Location = new System.Drawing.Point(240, 19);
            this.cmmoBaseValuePanelTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.cmmoBaseValuePanelTimeout.Name = "cmmoBaseValuePanelTimeout";
            this.cmmoBaseValuePanelTimeout.Size = new System.Drawing.Size(264, 24);
            this.cmmoBaseValuePanelTimeout.TabIndex = 25;
            this.cmmoBaseValuePanelTimeout.UnitText = "";
            this.cmmoBaseValuePanelTimeout.UnitWidth = 56F;
            this.cmmoBaseValuePanelTimeout.ValueText = "";
            // 
            // groupBoxTimeoutMonitoring
            // 
            this.groupBoxTimeoutMonitoring.ComponentsEnabled = true;
            this.groupBoxTimeoutMonitoring.Controls.Add(this.checkBoxActive);
            this.groupBoxTimeoutMonitoring.Controls.Add(this.cmmoBaseValuePanelTimeout);
            this.groupBoxTimeoutMonitoring.Location = new System.Drawing.Point(10, 202);
            this.groupBoxTimeoutMonitoring.Name = "groupBoxTimeoutMonitoring";
            this.groupBoxTimeoutMonitoring.Size = new System.Drawing.Size(533, 51);
            this.groupBoxTimeoutMonitoring.TabIndex = 26;
            this.groupBoxTimeoutMonitoring.TabStop = false;
            this.groupBoxTimeoutMonitoring.Text = "Timeout Überwachung";
            this.groupBoxTimeoutMonitoring.TranslationKey = null;
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.Checked = true;
            this.checkBoxActive.CheckedVarLink = null;
            this.checkBoxActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxActive.Location = new System.Drawing.Point(9, 24);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new System.Drawing.Size(75, 17);
            this.checkBoxActive.TabIndex = 26;
            this.checkBoxActive.Text = "aktiv";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            // 
            // warningControl
            // 
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(10, 259);
            this.warningControl.Margin = new System.Windows.Forms.Padding(4);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = MessageUserControl.MessageTypes.Warning;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(533, 64);
            this.warningControl.TabIndex = 27;
            this.warningControl.Translate = true;
            // 
            // ControllerNetworkSettingsPage
            // 
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxTimeoutMonitoring);
            this.Controls.Add(this.groupBoxCurrentConfiguration);
            this.Controls.Add(this.groupBoxControlViaEthernet);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ControllerNetworkSettingsPage";
            this.Size = new System.Drawing.Size(1500, 599);
            this.Controls.SetChildIndex(this.groupBoxControlViaEthernet, 0);
            this.Controls.SetChildIndex(this.groupBoxCurrentConfiguration, 0);
            this.Controls.SetChildIndex(this.groupBoxTimeoutMonitoring, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.groupBoxCurrentConfiguration.ResumeLayout(false);
            this.groupBoxControlViaEthernet.ResumeLayout(false);
            this.groupBoxTimeoutMonitoring.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
