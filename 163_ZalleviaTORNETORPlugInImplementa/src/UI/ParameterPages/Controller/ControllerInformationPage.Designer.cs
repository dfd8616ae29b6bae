namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.Controller
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ControllerInformationPage : CmmoBaseMainPage
    {
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerInfo;
        private ReadOnlyValuePanel roValuePanelSerialNumber;
        private ReadOnlyValuePanel roValuePanelFirmwareVersion;
        private ReadOnlyValuePanel roValuePanelHardwareVersion;
        private System.Windows.Forms.PictureBox pictureBoxController;
        private Zallevia.EditorSDK.Forms.Label labelOfflineInfo;
        private IconboxUserControl iconBox;
        private System.ComponentModel.IContainer components = null;
        private Zallevia.EditorSDK.Forms.Label label1;
        private Zallevia.EditorSDK.Forms.Label labelTimeoutMonitoring;
        private IconboxUserControl iconboxTimeoutMonitoring;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCurrentConfiguration;
        private Zallevia.EditorSDK.Forms.Button buttonShowIpConfigurationDialog;
        private ReadOnlyValuePanel readOnlyValuePanelCurrentIp;
        private ReadOnlyValuePanel readOnlyValuePanelCurrentMode;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerInformationPage"/> class.
        /// </summary>
        public ControllerInformationPage()
        {
            this.InitializeComponent();

            this.iconBox.Icon = SystemIcons.Information;
            this.iconboxTimeoutMonitoring.Icon = SystemIcons.Warning;
        }

        #region CmmoBaseMainPage

        protected override void SetupTranslations()
        {
            this.groupBoxControllerInfo.TranslationKey = Translations.ParameterPageControllerControllerInfo.ID;
            this.roValuePanelHardwareVersion.LabelTranslationKey = Translations.ParameterPageControllerHardwareVersion.ID;
            this.roValuePanelFirmwareVersion.LabelTranslationKey = Translations.ParameterPageControllerFirmwareVersion.ID;
            this.roValuePanelSerialNumber.LabelTranslationKey = Translations.ParameterPageControllerSerialNumber.ID;
            this.labelOfflineInfo.TranslationKey = Translations.ParameterPageControllerOfflineInfo.ID;
            this.labelTimeoutMonitoring.TranslationKey = Translations.ParameterPageControllerWarningTimeoutMonitoring.ID;
            this.buttonShowIpConfigurationDialog.TranslationKey = Translations.ParameterPageNetworkSettingsButtonSetNetworkSettings.ID;
            this.groupBoxCurrentConfiguration.TranslationKey = Translations.ParameterPageNetworkSettingsCurrentSettings.ID;
            this.readOnlyValuePanelCurrentMode.LabelTranslationKey = Translations.ParameterPageNetworkSettingsCurrentMode.ID;
            this.readOnlyValuePanelCurrentIp.LabelTranslationKey = Translations.ParameterPageNetworkSettingsCurrentIp.ID;
        }

        protected override void SetupDataBinding()
        {
            this.readOnlyValuePanelCurrentMode.ValueVarLink = Params.CmmoBase.Runtime.IpConfiguration.IpMode.CurrentState;
            this.readOnlyValuePanelCurrentIp.ValueVarLink = Params.CmmoBase.Runtime.IpConfiguration.IpV4Address.CurrentState;
            this.buttonShowIpConfigurationDialog.EnabledVarLink = Params.Drives.Device.Status.Online;
        }

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "ControllerInformation";
            this.roValuePanelFirmwareVersion.HelpInfo.Bookmark = "FirmwareVersion";
            this.roValuePanelHardwareVersion.HelpInfo.Bookmark = "HardwareVersion";
            this.roValuePanelSerialNumber.HelpInfo.Bookmark = "SerialNumber";
            this.readOnlyValuePanelCurrentIp.HelpInfo.Bookmark = "CurrentIp";
            this.readOnlyValuePanelCurrentMode.HelpInfo.Bookmark = "CurrentMode";
            this.buttonShowIpConfigurationDialog.HelpInfo.Bookmark = "ShowIpConfigurationDialog";
        }
        
        protected override void InitSP()
        {
            base.InitSP();

            this.Params.CmmoBase.Data.Configuration.Controller.TypeID.ValueChanged += new System.EventHandler(ControllerType_ValueChanged);
            this.Params.CmmoBase.Device.Information.GetVar().ValueChanged += new System.EventHandler(DeviceInformation_ValueChanged);
            this.Params.Drives.Device.Status.Offline.ValueChanged += new System.EventHandler(Offline_ValueChanged);
            this.Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.ValueChanged += new System.EventHandler(this.DeactivateTimeoutMonitoring_ValueChanged);

            UpdateControllerImage();
            UpdateVersions();
            UpdateOfflineInfo();
            UpdateTimeoutInfo();
        }

        protected override void CleanupSP()
        {
            this.Params.CmmoBase.Data.Configuration.Controller.TypeID.ValueChanged -= new System.EventHandler(ControllerType_ValueChanged);
            this.Params.CmmoBase.Device.Information.GetVar().ValueChanged -= new System.EventHandler(DeviceInformation_ValueChanged);
            this.Params.Drives.Device.Status.Offline.ValueChanged -= new System.EventHandler(Offline_ValueChanged);
            this.Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.ValueChanged -= new System.EventHandler(this.DeactivateTimeoutMonitoring_ValueChanged);

            base.CleanupSP();
        }

        public override bool IsValid()
        {
            return this.Params.CmmoBase.Runtime.NetworkSettings.GetVar().Valid;
        }

        #endregion

        #region events

        void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControllerImage();
        }

        void DeviceInformation_ValueChanged(object sender, EventArgs e)
        {
            UpdateVersions();
        }

        void Offline_ValueChanged(object sender, EventArgs e)
        {
            UpdateOfflineInfo();
        }

        void DeactivateTimeoutMonitoring_ValueChanged(object sender, EventArgs e)
        {
            UpdateTimeoutInfo();
        }

        private void pictureBoxController_DoubleClick(object sender, EventArgs e)
        {
            bool isOffline = Params.Drives.Device.Status.Offline.Value;
            bool hasKeyModifierShift = (ModifierKeys & Keys.Shift) == Keys.Shift;
            bool hasKeyModifierControl = (ModifierKeys & Keys.Control) == Keys.Control;
            bool hasKeyModifierAlt = (ModifierKeys & Keys.Alt) == Keys.Alt;
            if (isOffline && hasKeyModifierShift && hasKeyModifierControl && hasKeyModifierAlt)
            {
                this.Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.Value = !this.Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.Value;    
            }
        }

        #endregion

        #region helper

        private void UpdateControllerImage()
        {
        }

        private void UpdateVersions()
        {
            if (String.IsNullOrEmpty(this.Params.CmmoBase.Device.Information.HardwareVersion.Value))
            {
                this.roValuePanelHardwareVersion.ValueVarLink = null;
                this.roValuePanelHardwareVersion.ValueText = Translations.ParameterPageControllerUnknown.TranslatedMsg;
            }
            else
            {
                this.roValuePanelHardwareVersion.ValueVarLink = this.Params.CmmoBase.Device.Information.HardwareVersion;
            }
            
            if (String.IsNullOrEmpty(this.Params.CmmoBase.Device.Information.FirmwareVersion.Value))
            {
                this.roValuePanelFirmwareVersion.ValueVarLink = null;
                this.roValuePanelFirmwareVersion.ValueText = Translations.ParameterPageControllerUnknown.TranslatedMsg;
            }
            else
            {
                this.roValuePanelFirmwareVersion.ValueVarLink = this.Params.CmmoBase.Device.Information.FirmwareVersion;
            }

            if (String.IsNullOrEmpty(this.Params.CmmoBase.Device.Information.SerialNumber.Value))
            {
                this.roValuePanelSerialNumber.ValueVarLink = null;
                this.roValuePanelSerialNumber.ValueText = Translations.ParameterPageControllerUnknown.TranslatedMsg;
            }
            else
            {
                this.roValuePanelSerialNumber.ValueVarLink = this.Params.CmmoBase.Device.Information.SerialNumber;
            }
        }

        private void UpdateOfflineInfo()
        {
            bool visible = this.Params.Drives.Device.Status.Offline.Value;
            this.iconBox.Visible = visible;
            this.labelOfflineInfo.Visible = visible;
        }

        private void UpdateTimeoutInfo()
        {
            bool visible = this.Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.Value;
            this.iconboxTimeoutMonitoring.Visible = visible;
            this.labelTimeoutMonitoring.Visible = visible;
        }

        #endregion

        private void buttonShowIpConfigurationDialog_Click(object sender, EventArgs e)
        {
            base.ServiceProvider.SendCommand("ShowIpConfiguration", CommandEventArgs.Empty);
        }

        #region Zallevia Designer code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxControllerInfo = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.roValuePanelSerialNumber = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelFirmwareVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelHardwareVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelOfflineInfo = new Zallevia.EditorSDK.Forms.Label();
            this.iconBox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.label1 = new Zallevia.EditorSDK.Forms.Label();
            this.labelTimeoutMonitoring = new Zallevia.EditorSDK.Forms.Label();
            this.iconboxTimeoutMonitoring = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.groupBoxCurrentConfiguration = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonShowIpConfigurationDialog = new Zallevia.EditorSDK.Forms.Button();
            this.readOnlyValuePanelCurrentIp = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelCurrentMode = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.groupBoxControllerInfo.SuspendLayout();
            this.groupBoxCurrentConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxControllerInfo
            // 
            this.groupBoxControllerInfo.ComponentsEnabled = true;
            this.groupBoxControllerInfo.Controls.Add(this.roValuePanelSerialNumber);
            this.groupBoxControllerInfo.Controls.Add(this.roValuePanelFirmwareVersion);
            this.groupBoxControllerInfo.Controls.Add(this.roValuePanelHardwareVersion);
            this.groupBoxControllerInfo.Location = new System.Drawing.Point(12, 60);
            this.groupBoxControllerInfo.Name = "groupBoxControllerInfo";
            this.groupBoxControllerInfo.Size = new System.Drawing.Size(400, 89);
            this.groupBoxControllerInfo.TabIndex = 1;
            this.groupBoxControllerInfo.TabStop = false;
            this.groupBoxControllerInfo.Text = "Controller-Informationen (online)";
            this.groupBoxControllerInfo.TranslationKey = null;
            // 
            // roValuePanelSerialNumber
            // 
            this.roValuePanelSerialNumber.Command = null;
            this.roValuePanelSerialNumber.LabelText = "Seriennummer:";
            this.roValuePanelSerialNumber.LabelWidth = 144F;
            this.roValuePanelSerialNumber.LinkedVar = null;
            this.roValuePanelSerialNumber.Location = new System.Drawing.Point(12, 60);
            this.roValuePanelSerialNumber.Name = "roValuePanelSerialNumber";
            this.roValuePanelSerialNumber.ShowValueToolTip = true;
            this.roValuePanelSerialNumber.Size = new System.Drawing.Size(324, 18);
            this.roValuePanelSerialNumber.TabIndex = 2;
            this.roValuePanelSerialNumber.UnitText = "";
            this.roValuePanelSerialNumber.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelSerialNumber.ValueDisplayFormat = variantFormat1;
            this.roValuePanelSerialNumber.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelSerialNumber.ValueText = "unbekannt";
            this.roValuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // roValuePanelFirmwareVersion
            // 
            this.roValuePanelFirmwareVersion.Command = null;
            this.roValuePanelFirmwareVersion.LabelText = "Firmwareversion:";
            this.roValuePanelFirmwareVersion.LabelWidth = 144F;
            this.roValuePanelFirmwareVersion.LinkedVar = null;
            this.roValuePanelFirmwareVersion.Location = new System.Drawing.Point(12, 40);
            this.roValuePanelFirmwareVersion.Name = "roValuePanelFirmwareVersion";
            this.roValuePanelFirmwareVersion.ShowValueToolTip = true;
            this.roValuePanelFirmwareVersion.Size = new System.Drawing.Size(324, 18);
            this.roValuePanelFirmwareVersion.TabIndex = 1;
            this.roValuePanelFirmwareVersion.UnitText = "";
            this.roValuePanelFirmwareVersion.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.roValuePanelFirmwareVersion.ValueDisplayFormat = variantFormat2;
            this.roValuePanelFirmwareVersion.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelFirmwareVersion.ValueText = "unbekannt";
            this.roValuePanelFirmwareVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // roValuePanelHardwareVersion
            // 
            this.roValuePanelHardwareVersion.Command = null;
            this.roValuePanelHardwareVersion.LabelText = "Hardwareversion:";
            this.roValuePanelHardwareVersion.LabelWidth = 144F;
            this.roValuePanelHardwareVersion.LinkedVar = null;
            this.roValuePanelHardwareVersion.Location = new System.Drawing.Point(12, 20);
            this.roValuePanelHardwareVersion.Name = "roValuePanelHardwareVersion";
            this.roValuePanelHardwareVersion.ShowValueToolTip = true;
            this.roValuePanelHardwareVersion.Size = new System.Drawing.Size(324, 18);
            this.roValuePanelHardwareVersion.TabIndex = 0;
            this.roValuePanelHardwareVersion.UnitText = "";
            this.roValuePanelHardwareVersion.UnitWidth = 0F;
            variantFormat3.ReadOnly = false;
            this.roValuePanelHardwareVersion.ValueDisplayFormat = variantFormat3;
            this.roValuePanelHardwareVersion.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelHardwareVersion.ValueText = "unbekannt";
            this.roValuePanelHardwareVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelOfflineInfo
            // 
            this.labelOfflineInfo.DisplayFormat.ReadOnly = false;
            this.labelOfflineInfo.Location = new System.Drawing.Point(48, 290);
            this.labelOfflineInfo.Name = "labelOfflineInfo";
            this.labelOfflineInfo.Size = new System.Drawing.Size(560, 18);
            this.labelOfflineInfo.TabIndex = 4;
            this.labelOfflineInfo.Text = "Die Controller-Daten beziehen sich auf die bei der letzten Verbindung ausgelesene" +
    "n Informationen.";
            this.labelOfflineInfo.TextVarLink = null;
            this.labelOfflineInfo.TextWrap = true;
            // 
            // iconBox
            // 
            this.iconBox.Command = null;
            this.iconBox.Icon = null;
            this.iconBox.LinkedVar = null;
            this.iconBox.Location = new System.Drawing.Point(12, 282);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(32, 32);
            this.iconBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.DisplayFormat.ReadOnly = false;
            this.label1.Location = new System.Drawing.Point(178, 320);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(470, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Die Controller-Daten beziehen sich auf die bei der letzten Verbindung ausgelesene" +
    "n Informationen.";
            this.label1.TextVarLink = null;
            // 
            // labelTimeoutMonitoring
            // 
            this.labelTimeoutMonitoring.AutoSize = true;
            this.labelTimeoutMonitoring.DisplayFormat.ReadOnly = false;
            this.labelTimeoutMonitoring.Location = new System.Drawing.Point(48, 330);
            this.labelTimeoutMonitoring.Name = "labelTimeoutMonitoring";
            this.labelTimeoutMonitoring.Size = new System.Drawing.Size(374, 13);
            this.labelTimeoutMonitoring.TabIndex = 6;
            this.labelTimeoutMonitoring.Text = "Die Timeout-Überwachung des Zallevia Configuration Tool ist derzeit deaktiviert.";
            this.labelTimeoutMonitoring.TextVarLink = null;
            // 
            // iconboxTimeoutMonitoring
            // 
            this.iconboxTimeoutMonitoring.Command = null;
            this.iconboxTimeoutMonitoring.Icon = null;
            this.iconboxTimeoutMonitoring.LinkedVar = null;
            this.iconboxTimeoutMonitoring.Location = new System.Drawing.Point(12, 320);
            this.iconboxTimeoutMonitoring.Name = "iconboxTimeoutMonitoring";
            this.iconboxTimeoutMonitoring.Size = new System.Drawing.Size(32, 32);
            this.iconboxTimeoutMonitoring.TabIndex = 5;
            // 
            // groupBoxCurrentConfiguration
            // 
            this.groupBoxCurrentConfiguration.ComponentsEnabled = true;
            this.groupBoxCurrentConfiguration.Controls.Add(this.buttonShowIpConfigurationDialog);
            this.groupBoxCurrentConfiguration.Controls.Add(this.readOnlyValuePanelCurrentIp);
            this.groupBoxCurrentConfiguration.Controls.Add(this.readOnlyValuePanelCurrentMode);
            this.groupBoxCurrentConfiguration.Location = new System.Drawing.Point(12, 156);
            this.groupBoxCurrentConfiguration.Name = "groupBoxCurrentConfiguration";
            this.groupBoxCurrentConfiguration.Size = new System.Drawing.Size(400, 110);
            this.groupBoxCurrentConfiguration.TabIndex = 2;
            this.groupBoxCurrentConfiguration.TabStop = false;
            this.groupBoxCurrentConfiguration.Text = "Current Configuration";
            this.groupBoxCurrentConfiguration.TranslationKey = null;
            // 
            // buttonShowIpConfigurationDialog
            // 
            this.buttonShowIpConfigurationDialog.Command = null;
            this.buttonShowIpConfigurationDialog.Location = new System.Drawing.Point(60, 66);
            this.buttonShowIpConfigurationDialog.MouseDownCommand = null;
            this.buttonShowIpConfigurationDialog.MouseUpCommand = null;
            this.buttonShowIpConfigurationDialog.Name = "buttonShowIpConfigurationDialog";
            this.buttonShowIpConfigurationDialog.Size = new System.Drawing.Size(280, 32);
            this.buttonShowIpConfigurationDialog.TabIndex = 2;
            this.buttonShowIpConfigurationDialog.Text = "Netzwerkeinstellungen festlegen...";
            this.buttonShowIpConfigurationDialog.UseVisualStyleBackColor = true;
            this.buttonShowIpConfigurationDialog.Click += new System.EventHandler(this.buttonShowIpConfigurationDialog_Click);
            // 
            // readOnlyValuePanelCurrentIp
            // 
            this.readOnlyValuePanelCurrentIp.Command = null;
            this.readOnlyValuePanelCurrentIp.LabelText = "Current IP:";
            this.readOnlyValuePanelCurrentIp.LabelWidth = 144F;
            this.readOnlyValuePanelCurrentIp.LinkedVar = null;
            this.readOnlyValuePanelCurrentIp.Location = new System.Drawing.Point(12, 40);
            this.readOnlyValuePanelCurrentIp.Name = "readOnlyValuePanelCurrentIp";
            this.readOnlyValuePanelCurrentIp.ShowValueToolTip = true;
            this.readOnlyValuePanelCurrentIp.Size = new System.Drawing.Size(324, 24);
            this.readOnlyValuePanelCurrentIp.TabIndex = 1;
            this.readOnlyValuePanelCurrentIp.UnitText = "";
            this.readOnlyValuePanelCurrentIp.UnitWidth = 0F;
            variantFormat4.FormatString = "IP";
            variantFormat4.ReadOnly = false;
            this.readOnlyValuePanelCurrentIp.ValueDisplayFormat = variantFormat4;
            this.readOnlyValuePanelCurrentIp.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelCurrentIp.ValueText = "000.000.000.000";
            this.readOnlyValuePanelCurrentIp.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelCurrentMode
            // 
            this.readOnlyValuePanelCurrentMode.Command = null;
            this.readOnlyValuePanelCurrentMode.EnumBinding = true;
            this.readOnlyValuePanelCurrentMode.LabelText = "Current Mode:";
            this.readOnlyValuePanelCurrentMode.LabelWidth = 144F;
            this.readOnlyValuePanelCurrentMode.LinkedVar = null;
            this.readOnlyValuePanelCurrentMode.Location = new System.Drawing.Point(12, 20);
            this.readOnlyValuePanelCurrentMode.Name = "readOnlyValuePanelCurrentMode";
            this.readOnlyValuePanelCurrentMode.ShowValueToolTip = true;
            this.readOnlyValuePanelCurrentMode.Size = new System.Drawing.Size(324, 20);
            this.readOnlyValuePanelCurrentMode.TabIndex = 0;
            this.readOnlyValuePanelCurrentMode.UnitText = "";
            this.readOnlyValuePanelCurrentMode.UnitTranslate = false;
            this.readOnlyValuePanelCurrentMode.UnitWidth = 0F;
            variantFormat5.ReadOnly = false;
            this.readOnlyValuePanelCurrentMode.ValueDisplayFormat = variantFormat5;
            this.readOnlyValuePanelCurrentMode.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelCurrentMode.ValueText = "";
            this.readOnlyValuePanelCurrentMode.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelCurrentMode.ValueTranslate = true;
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1561, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // pictureBoxController
            // 
            this.pictureBoxController.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBoxController.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxController.Image = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.ParameterPage_ControllerInformation_ControllerStehend;
            this.pictureBoxController.InitialImage = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.ParameterPage_ControllerInformation_ControllerStehend;
            this.pictureBoxController.Location = new System.Drawing.Point(430, 66);
            this.pictureBoxController.Name = "pictureBoxController";
            this.pictureBoxController.Size = new System.Drawing.Size(180, 200);
            this.pictureBoxController.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxController.TabIndex = 4;
            this.pictureBoxController.TabStop = false;
            this.pictureBoxController.DoubleClick += new System.EventHandler(this.pictureBoxController_DoubleClick);
            // 
            // ControllerInformationPage
            // 
            this.Controls.Add(this.labelOfflineInfo);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.iconBox);
            this.Controls.Add(this.groupBoxCurrentConfiguration);
            this.Controls.Add(this.labelTimeoutMonitoring);
            this.Controls.Add(this.iconboxTimeoutMonitoring);
            this.Controls.Add(this.groupBoxControllerInfo);
            this.Controls.Add(this.pictureBoxController);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ControllerInformationPage";
            this.Size = new System.Drawing.Size(1561, 745);
            this.groupBoxControllerInfo.ResumeLayout(false);
            this.groupBoxCurrentConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
