/*
 * Shows and edits the settings of the drive's two EtherNet/IP ports. Each port has one
 * configuration control, which links the configured config mode, speed and duplex mode and,
 * separately, the same three values as the controller reports them at runtime. InitSP passes the
 * help file and the service provider to both controls, and SetupDataBinding links their variables.
 * OnSelection subscribes to three value changes and, when the device is online, starts the port
 * status upload; OnDeselection unsubscribes and stops it again. CommunicationAdapter lists the six
 * configured port variables for upload and download, and IsValid defers to the validity of the
 * whole EthernetIp parameter group.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.EthernetIp
{
    /// <summary>
    /// The class represents the EtherNet/IP port configuration panel
    /// </summary>
    public class EthernetIpPortConfigurationPanel : CmmpAsMainPage
    {
		#region Variables
        private TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLine1;
        private UI.Controls.EthernetIpPortConfigurationControl ethernetIpPortConfigurationControl1;
        private System.ComponentModel.IContainer components;
        private UI.Controls.EthernetIpPortConfigurationControl ethernetIpPortConfigurationControl2;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxConfigSettings;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLine2;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControl;
        #endregion

        #region Construction, Destruction
        /// <summary>
        /// Kreiert eine Instanz der Klasse <see cref="EthernetIpPortConfigurationPanel"/>.
        /// </summary>
        public EthernetIpPortConfigurationPanel()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Member Functions
        /// <see cref="Zallevia.EditorSDK.BaseUserControl.InitSP"/>
        protected override void InitSP()
        {
            // Both port controls are given the panel's help file, so help opened from either port
            // leads to the same topic.
            HelpInfo.HelpFile = "EthernetIpPortConfiguration";
            ethernetIpPortConfigurationControl1.HelpInfo.HelpFile = HelpInfo.HelpFile;
            ethernetIpPortConfigurationControl2.HelpInfo.HelpFile = HelpInfo.HelpFile;

            base.InitSP();
            // The service provider is handed to the child controls only after base.InitSP has run,
            // so they receive the value the panel holds once its own initialisation is done.
            ethernetIpPortConfigurationControl1.ServiceProvider = ServiceProvider;
            ethernetIpPortConfigurationControl2.ServiceProvider = ServiceProvider;
        }


        #region SetupDataBinding
        /// ---------------------------------------------------------------------
        /// <summary>
        /// Binds the port configuration controls to their variables.
        /// </summary>
        /// ---------------------------------------------------------------------
        protected override void SetupDataBinding()
        {
            // The Settings links bind the editable configured values of port 1. The Controller
            // links below bind the runtime values that the device reports for the same port.
            ethernetIpPortConfigurationControl1.SettingsConfigModeGroupVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode;
            ethernetIpPortConfigurationControl1.SettingsSpeedValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed;
            ethernetIpPortConfigurationControl1.SettingsDuplexModeValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode;

            ethernetIpPortConfigurationControl1.ControllerConfigModeValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port1ConfigMode;
            ethernetIpPortConfigurationControl1.ControllerSpeedValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port1Speed;
            ethernetIpPortConfigurationControl1.ControllerDuplexModeValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port1DuplexMode;

            // Port 2 follows the same pattern with the Port2 variables. A mixed-up variable here
            // would show one port's values in the other port's control.
            ethernetIpPortConfigurationControl2.SettingsConfigModeGroupVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode;
            ethernetIpPortConfigurationControl2.SettingsSpeedValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed;
            ethernetIpPortConfigurationControl2.SettingsDuplexModeValueVarLink = Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode;

            ethernetIpPortConfigurationControl2.ControllerConfigModeValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port2ConfigMode;
            ethernetIpPortConfigurationControl2.ControllerSpeedValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port2Speed;
            ethernetIpPortConfigurationControl2.ControllerDuplexModeValueVarLink = Params.Runtime.Device.FieldbusSettings.EthernetIpSettings.Port2DuplexMode;
        }

        /// <summary>
        /// Only the two group line headings get translation keys; they label the port 1 and port 2
        /// sections.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupLine1.TranslationKey = Translations.EthernetIpPortConfigurationPort1.ID;
            groupLine2.TranslationKey = Translations.EthernetIpPortConfigurationPort2.ID;
        }


        public override void OnSelection()
        {
            base.OnSelection();
            // These handlers are added on every selection and removed in OnDeselection. The two
            // methods must stay paired, or a handler would be added more than once and fire
            // repeatedly.
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += new EventHandler(ControllerType_ValueChanged);
            Params.Runtime.Device.Safety.FSM.DipSwitch.Value.ValueChanged += new EventHandler(DipSwitch_ValueChanged);

            // Status commands are sent only while online; when offline, the panel just updates its
            // controls.
            if (Params.Drives.Device.Status.Online.Value == true)
            {
                // A refresh is requested first, then the continuous upload of the port status is
                // started.
                ServiceProvider.SendCommand(Commands.RefreshEthernetIpPortStatus, null);
                ServiceProvider.SendCommand(Commands.StartUploadEthernetIpPortStatus, null);
            }

            this.Focus();
            UpdateControls();
        }

        public override void OnDeselection()
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method, so this removes the handler added in OnSelection.
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= new EventHandler(ControllerType_ValueChanged);
            Params.Runtime.Device.Safety.FSM.DipSwitch.Value.ValueChanged -= new EventHandler(DipSwitch_ValueChanged);

            // The stop command is sent whether or not the device is online, closing any upload
            // started by OnSelection or Online_ValueChanged.
            ServiceProvider.SendCommand(Commands.StopUploadEthernetIpPortStatus, null);
            base.OnDeselection();
        }

        #endregion

        #region Properties
        /// ---------------------------------------------------------------------
        /// <summary>
        ///     Gets CommunicationAdapter.
        /// </summary>
        /// ---------------------------------------------------------------------
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list is built on each get, with one unit for each port and setting. Port 1
                // and port 2 share a translation ID, so two units for the same setting differ only
                // in the variable full name.
                List<SynchronisationUnit> variables = new List<SynchronisationUnit>();
                variables.Add(new SynchronisationUnit(
                    Translations.EthIpPortConfigConfigMode.ID,
                    Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.FullName,
                    string.Empty));

                variables.Add(new SynchronisationUnit(
                    Translations.EthIpPortConfigConfigMode.ID,
                    Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.FullName,
                    string.Empty));

                variables.Add(new SynchronisationUnit(
                          Translations.EthIpPortConfigDuplexMode.ID,
                          Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.FullName,
                          string.Empty));

                variables.Add(new SynchronisationUnit(
                          Translations.EthIpPortConfigDuplexMode.ID,
                          Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.FullName,
                          string.Empty));

                variables.Add(new SynchronisationUnit(
                          Translations.EthIpPortConfigSpeed.ID,
                          Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.FullName,
                          string.Empty));

                variables.Add(new SynchronisationUnit(
                          Translations.EthIpPortConfigSpeed.ID,
                          Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.FullName,
                          string.Empty));
                // The upload and download page names tie these six units to the fieldbus
                // EtherNet/IP port pages under the fieldbus tree entry.
                return (new CommunicationAdapter(
                    Translations.TreeViewFieldBus.ID,
                    new string[] { "UploadPageFieldbusEthernetIpPort" },
                    new string[] { "DownloadPageFieldbusEthernetIpPort" },
                    variables.ToArray()));
            }
        }
        #endregion

        /// -----------------------------------------------------------------
        /// <see cref="Zallevia.EditorSDK.MainPage.IsValid"/>
        /// -----------------------------------------------------------------
        public override bool IsValid()
        {
            // The check covers the whole EthernetIp variable group, not only the six port
            // variables that this panel binds.
            return Params.CmmpAs.Controller.FieldBus.EthernetIp.GetVar().Valid;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        ///     Update state when variable Online has changed value.
        /// </summary>
        /// ---------------------------------------------------------------------
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            // Going online repeats the refresh and start commands from OnSelection. Going offline
            // sends no stop command here; it only updates the controls.
            if (Params.Drives.Device.Status.Online.Value == true)
            {
                ServiceProvider.SendCommand(Commands.RefreshEthernetIpPortStatus, null);
                ServiceProvider.SendCommand(Commands.StartUploadEthernetIpPortStatus, null);
            }
            UpdateControls();
        }

        /// <summary>
        /// Controller type changes and DIP switch changes both only re-run UpdateControls.
        /// </summary>
        private void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void DipSwitch_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Called at the end of OnSelection and from each of the three subscribed change handlers.
        /// </summary>
        private void UpdateControls()
        {
            bool isOnline = Params.Drives.Device.Status.Online.Value;

        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Methode für die Designerunterstützung. 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupLine1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.ethernetIpPortConfigurationControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EthernetIpPortConfigurationControl();
            this.ethernetIpPortConfigurationControl2 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EthernetIpPortConfigurationControl();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxConfigSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupLine2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
            this.ethernetIpPortConfigurationControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupLine1
            // 
            this.groupLine1.BackColor = System.Drawing.SystemColors.Control;
            this.groupLine1.Command = null;
            this.groupLine1.LinkedVar = null;
            this.groupLine1.Location = new System.Drawing.Point(13, 10);
            this.groupLine1.Margin = new System.Windows.Forms.Padding(10);
            this.groupLine1.Name = "groupLine1";
            this.groupLine1.Size = new System.Drawing.Size(557, 23);
            this.groupLine1.TabIndex = 0;
            this.groupLine1.Title = "";
            // 
            // ethernetIpPortConfigurationControl1
            // 
            this.ethernetIpPortConfigurationControl1.Command = null;
            this.ethernetIpPortConfigurationControl1.LinkedVar = null;
            this.ethernetIpPortConfigurationControl1.Location = new System.Drawing.Point(10, 46);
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
            this.ethernetIpPortConfigurationControl2.Location = new System.Drawing.Point(10, 234);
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
            this.groupLine2.Location = new System.Drawing.Point(13, 198);
            this.groupLine2.Margin = new System.Windows.Forms.Padding(10);
            this.groupLine2.Name = "groupLine2";
            this.groupLine2.Size = new System.Drawing.Size(557, 23);
            this.groupLine2.TabIndex = 3;
            this.groupLine2.Title = "";
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.DangerousNameTranslationKey = null;
            this.warningControl.Location = new System.Drawing.Point(13, 379);
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(557, 66);
            this.warningControl.TabIndex = 93;
            this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.Warning;
            // 
            // EthernetIpPortConfigurationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.ethernetIpPortConfigurationControl2);
            this.Controls.Add(this.groupLine2);
            this.Controls.Add(this.ethernetIpPortConfigurationControl1);
            this.Controls.Add(this.groupLine1);
            this.DoubleBuffered = true;
            this.Enabled = false;
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "EthernetIpPortConfigurationPanel";
            this.Size = new System.Drawing.Size(1412, 639);
            this.ethernetIpPortConfigurationControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
