/*
 * Shows and edits the configuration of two EtherNet/IP ports through two identical port controls.
 * Each control is bound to three configured values for its port (configuration mode, speed and
 * duplex mode) and to the matching three runtime values. While the page is selected it watches the
 * device's online flag: being online at selection, or going online later, sends a port-status
 * refresh followed by a start of cyclic upload, and deselection unsubscribes and stops that
 * upload. The same six configured variables are what the communication adapter synchronises and
 * what copy and paste carry, addressed by full name.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Fieldbus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.EditorSDK.Forms.Grid;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
    using Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Adapters;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.IdentcodeParser.Importers;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.Common;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

    /// <summary>
    /// CmmP-As Port Configuration page.
    /// </summary>
    public class EthernetIpPortConfigurationPage : CmmpAsMainPage
    {
        #region control variables
        private GroupLine groupLine1;
        private EthernetIpPortConfigurationControl ethernetIpPortConfigurationControl1;
        private System.ComponentModel.IContainer components;
        private EthernetIpPortConfigurationControl ethernetIpPortConfigurationControl2;
        /// <summary>
        /// Hosted inside ethernetIpPortConfigurationControl2's own Controls collection, not
        /// directly on the page, as is groupBoxConfigSettings.
        /// </summary>
        private GroupBox groupBoxControllerSettings;
        private GroupBox groupBoxConfigSettings;
        private GroupLine groupLine2;
        /// <summary>
        /// Its design-time MessageText is a placeholder; SetupTranslations replaces it with a key
        /// shared with the fieldbus parameters page.
        /// </summary>
        private MessagePanel warningResetRequired;
        #endregion

        #region constructors
        public EthernetIpPortConfigurationPage()
        {
            this.InitializeComponent();
        }
        #endregion

        #region protected methods
        /// <summary>
        /// The port controls are built in InitializeComponent without a service provider, so they
        /// receive the page's provider here, once the base initialisation has run.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            this.ethernetIpPortConfigurationControl1.ServiceProvider = ServiceProvider;
            this.ethernetIpPortConfigurationControl2.ServiceProvider = ServiceProvider;
        }


        /// <summary>
        /// Both controls use the page's help file, which InitializeComponent sets to
        /// "EthernetIpPortConfigurationPage".
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();

            this.ethernetIpPortConfigurationControl1.HelpInfo.HelpFile = HelpInfo.HelpFile;
            this.ethernetIpPortConfigurationControl2.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }

        /// <summary>
        /// Each control gets "Settings" links to the configured parameters and "Controller" links
        /// to the runtime device values, so both are available side by side; control 1 uses only
        /// Port1 variables and control 2 only Port2, and swapping any link would show one port's
        /// values under the other port's heading.
        /// </summary>
        protected override void SetupDataBinding()
        {
            this.ethernetIpPortConfigurationControl1.SettingsConfigModeGroupVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode;
            this.ethernetIpPortConfigurationControl1.SettingsSpeedValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed;
            this.ethernetIpPortConfigurationControl1.SettingsDuplexModeValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode;
            this.ethernetIpPortConfigurationControl1.ControllerConfigModeValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port1ConfigMode;
            this.ethernetIpPortConfigurationControl1.ControllerSpeedValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port1Speed;
            this.ethernetIpPortConfigurationControl1.ControllerDuplexModeValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port1DuplexMode;

            this.ethernetIpPortConfigurationControl2.SettingsConfigModeGroupVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode;
            this.ethernetIpPortConfigurationControl2.SettingsSpeedValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed;
            this.ethernetIpPortConfigurationControl2.SettingsDuplexModeValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode;
            this.ethernetIpPortConfigurationControl2.ControllerConfigModeValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port2ConfigMode;
            this.ethernetIpPortConfigurationControl2.ControllerSpeedValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port2Speed;
            this.ethernetIpPortConfigurationControl2.ControllerDuplexModeValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port2DuplexMode;
        }

        /// <summary>
        /// These keys take the place of the fixed "Port 1" and "Port 2" titles set at design time.
        /// </summary>
        protected override void SetupTranslations()
        {
            this.groupLine1.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpPortConfigurationPage.Text.Port1";
            this.groupLine2.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpPortConfigurationPage.Text.Port2";
            this.warningResetRequired.MessageTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Messages.ResetRequiredWarning";
        }

        public override void OnSelection()
        {
            base.OnSelection();
            // Subscribed on every selection and removed in OnDeselection, so the handler is
            // attached only while the page is shown.
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);

            // Refresh comes before the cyclic upload so the controls show current port values at
            // once rather than waiting for the first cycle; offline, nothing is sent.
            if (Params.Drives.Device.Status.Online.Value)
            {
                // refresh port status for their value
                ServiceProvider.SendCommand(CmmpAs.Commands.RefreshEthernetIpPortStatus);
                // start cyclic upload
                ServiceProvider.SendCommand(CmmpAs.Commands.StartUploadEthernetIpPortStatus);
            }
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegate equality compares target and
        /// method, so it matches the one added in OnSelection.
        /// </summary>
        public override void OnDeselection()
        {
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
            // Sent whether or not the device is online, so an upload started during selection is
            // always stopped.
            ServiceProvider.SendCommand(CmmpAs.Commands.StopUploadEthernetIpPortStatus);

            base.OnDeselection();
        }

        /// <summary>
        /// A new adapter and list are built on every get. Each pair of units shares one text key
        /// and is told apart only by the variable's full name.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>();

                // Configuration mode is synchronised read-only, with a null third argument, while
                // duplex mode and speed below use ordinary two-way units.
                syncUnits.Add(new SynchronisationUnitReadOnly("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpPortConfigurationPage.Text.ConfigurationMode", Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.FullName, null));
                syncUnits.Add(new SynchronisationUnitReadOnly("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpPortConfigurationPage.Text.ConfigurationMode", Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.FullName, null));

                syncUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpPortConfigurationPage.Text.ManualConfiguration.DuplexMode", Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.FullName));
                syncUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpPortConfigurationPage.Text.ManualConfiguration.DuplexMode", Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.FullName));
                syncUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpPortConfigurationPage.Text.ManualConfiguration.Speed", Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.FullName));
                syncUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpPortConfigurationPage.Text.ManualConfiguration.Speed", Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.FullName));

                // Upload and download each name a single page-specific command.
                CommunicationAdapter adapter = new CommunicationAdapter(
                    "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusTabablePage.Title",
                    new string[] { "UploadPageFieldbusEthernetIpPort" },
                    new string[] { "DownloadPageFieldbusEthernetIpPort" },
                    syncUnits.ToArray());

                return adapter;
            }
        }


        /// <summary>
        /// Validity is taken from the whole EthernetIp parameter group, not from the six variables
        /// one by one.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmpAs.Controller.FieldBus.EthernetIp.GetVar().Valid;
        }


        /// <summary>
        /// Builds the value map from the pasted array first, then pastes the same six variables
        /// that GetCopyVariables produces, each looked up by full name.
        /// </summary>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            SetupCopyPasteValueMap(pastedVariables);

            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.FullName);
        }


        /// <summary>
        /// Only configured values are copied, never the runtime ones. Each is written as its
        /// integer in invariant culture, e.g. 100 becomes "100" whatever the UI locale, so a paste
        /// in another locale reads the same number.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            List<CopyPasteVariable> variables = new List<CopyPasteVariable>();

            variables.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.FullName, Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.IntValue.ToString(CultureInfo.InvariantCulture)));

            return variables.ToArray();
        }
        #endregion

        /// <summary>
        /// Acts only when the flag becomes true; going offline sends nothing from here.
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            if (Params.Drives.Device.Status.Online.Value)
            {
                // refresh port status for their value
                ServiceProvider.SendCommand(CmmpAs.Commands.RefreshEthernetIpPortStatus);
                // start cyclic upload
                ServiceProvider.SendCommand(CmmpAs.Commands.StartUploadEthernetIpPortStatus);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupLine1 = new GroupLine();
            this.ethernetIpPortConfigurationControl1 = new EthernetIpPortConfigurationControl();
            this.ethernetIpPortConfigurationControl2 = new EthernetIpPortConfigurationControl();
            this.groupBoxControllerSettings = new GroupBox(this.components);
            this.groupBoxConfigSettings = new GroupBox(this.components);
            this.groupLine2 = new GroupLine();
            this.warningResetRequired = new MessagePanel();
            this.ethernetIpPortConfigurationControl2.SuspendLayout();
            this.SuspendLayout();

            // Varibales, Groupline1
            this.groupLine1.BackColor = System.Drawing.SystemColors.Control;
            this.groupLine1.Command = null;
            this.groupLine1.LinkedVar = null;
            this.groupLine1.Location = new System.Drawing.Point(13, 51);
            this.groupLine1.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.groupLine1.Name = "groupLine1";
            this.groupLine1.Size = new System.Drawing.Size(557, 23);
            this.groupLine1.TabIndex = 0;
            this.groupLine1.Title = "Port 1";
            // 
            // ethernetIpPortConfigurationControl1
            // 
            this.ethernetIpPortConfigurationControl1.Command = null;
            this.ethernetIpPortConfigurationControl1.LinkedVar = null;
            this.ethernetIpPortConfigurationControl1.Location = new System.Drawing.Point(10, 80);
            this.ethernetIpPortConfigurationControl1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.ethernetIpPortConfigurationControl1.Name = "ethernetIpPortConfigurationControl1";
            this.ethernetIpPortConfigurationControl1.Size = new System.Drawing.Size(563, 139);
            this.ethernetIpPortConfigurationControl1.TabIndex = 2;
            // 
            // ethernetIpPortConfigurationControl2
            // 
            this.ethernetIpPortConfigurationControl2.Command = null;
            this.ethernetIpPortConfigurationControl2.Controls.Add(this.groupBoxControllerSettings);
            this.ethernetIpPortConfigurationControl2.Controls.Add(this.groupBoxConfigSettings);
            this.ethernetIpPortConfigurationControl2.LinkedVar = null;
            this.ethernetIpPortConfigurationControl2.Location = new System.Drawing.Point(10, 268);
            this.ethernetIpPortConfigurationControl2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.ethernetIpPortConfigurationControl2.Name = "ethernetIpPortConfigurationControl2";
            this.ethernetIpPortConfigurationControl2.Size = new System.Drawing.Size(563, 139);
            this.ethernetIpPortConfigurationControl2.TabIndex = 4;
            // 
            // groupBoxControllerSettings
            // 
            this.groupBoxControllerSettings.ComponentsEnabled = true;
            this.groupBoxControllerSettings.Location = new System.Drawing.Point(257, 3);
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.Size = new System.Drawing.Size(303, 130);
            this.groupBoxControllerSettings.TabIndex = 3;
            this.groupBoxControllerSettings.TabStop = false;
            this.groupBoxControllerSettings.Text = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.TranslationKey = null;
            // 
            // groupBoxConfigSettings
            // 
            this.groupBoxConfigSettings.ComponentsEnabled = true;
            this.groupBoxConfigSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxConfigSettings.Name = "groupBoxConfigSettings";
            this.groupBoxConfigSettings.Size = new System.Drawing.Size(248, 130);
            this.groupBoxConfigSettings.TabIndex = 2;
            this.groupBoxConfigSettings.TabStop = false;
            this.groupBoxConfigSettings.Text = "groupBoxConfigSettings";
            this.groupBoxConfigSettings.TranslationKey = null;
            // 
            // groupLine2
            // 
            this.groupLine2.BackColor = System.Drawing.SystemColors.Control;
            this.groupLine2.Command = null;
            this.groupLine2.LinkedVar = null;
            this.groupLine2.Location = new System.Drawing.Point(13, 232);
            this.groupLine2.Margin = new System.Windows.Forms.Padding(10);
            this.groupLine2.Name = "groupLine2";
            this.groupLine2.Size = new System.Drawing.Size(557, 23);
            this.groupLine2.TabIndex = 3;
            this.groupLine2.Title = "Port 2";
            // 
            // warningResetRequired
            // 
            this.warningResetRequired.Command = null;
            this.warningResetRequired.LinkedVar = null;
            this.warningResetRequired.Location = new System.Drawing.Point(13, 407);
            this.warningResetRequired.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.warningResetRequired.MessageText = "ResetRequiredWarning";
            this.warningResetRequired.MessageTranslationKey = null;
            this.warningResetRequired.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel.MessageTypes.Warning;
            this.warningResetRequired.Name = "warningResetRequired";
            this.warningResetRequired.Size = new System.Drawing.Size(557, 66);
            this.warningResetRequired.TabIndex = 88;
            this.warningResetRequired.Translate = true;
            // 
            // EthernetIpPortConfigurationPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.warningResetRequired);
            this.Controls.Add(this.groupLine1);
            this.Controls.Add(this.groupLine2);
            this.Controls.Add(this.ethernetIpPortConfigurationControl1);
            this.Controls.Add(this.ethernetIpPortConfigurationControl2);
            this.DoubleBuffered = true;
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "EthernetIpPortConfigurationPage";
            this.Name = "EthernetIpPortConfigurationPage";
            this.Size = new System.Drawing.Size(1500, 1017);
            this.Controls.SetChildIndex(this.ethernetIpPortConfigurationControl2, 0);
            this.Controls.SetChildIndex(this.ethernetIpPortConfigurationControl1, 0);
            this.Controls.SetChildIndex(this.groupLine2, 0);
            this.Controls.SetChildIndex(this.groupLine1, 0);
            this.Controls.SetChildIndex(this.warningResetRequired, 0);
            this.ethernetIpPortConfigurationControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
