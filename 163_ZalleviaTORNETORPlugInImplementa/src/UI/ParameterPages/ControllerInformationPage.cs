/*
 * Shows a controller's hardware version, firmware version and serial number, its current IP mode
 * and address, and notices for offline state and deactivated timeout monitoring. The Setup
 * overrides assign translation keys, variable links and help bookmarks. InitSP subscribes to three
 * parameter change events and then refreshes the display once. CleanupSP removes those same
 * handlers. Each handler calls one Update method, which reads the current parameter value and then
 * sets panel links or visibility. The IP button forwards a command through ServiceProvider.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common.Translation;

using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;
using UC = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// Dialog page for the controller information
    /// </summary>
    public class ControllerInformationPage : CmmoBaseMainPage
    {

        private Zallevia.EditorSDK.Forms.GroupBox _groupBoxControllerInfo;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel _roValuePanelSerialNumber;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel _roValuePanelFirmwareVersion;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel _roValuePanelHardwareVersion;
        /// <summary>
        /// Shows the controller image; its double-click handler is the only place on the page that
        /// writes DeactivateTimeoutMonitoring.
        /// </summary>
        private System.Windows.Forms.PictureBox _pictureBoxController;
        private Zallevia.EditorSDK.Forms.Label _labelOfflineInfo;
        /// <summary>
        /// Information icon paired with _labelOfflineInfo; both are shown or hidden together by
        /// UpdateOfflineInfo.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl _iconBox;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Label label1;
        private Zallevia.EditorSDK.Forms.Label labelTimeoutMonitoring;
        /// <summary>
        /// Warning icon paired with labelTimeoutMonitoring; both follow the
        /// DeactivateTimeoutMonitoring value in UpdateTimeoutInfo.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconboxTimeoutMonitoring;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCurrentConfiguration;
        private Zallevia.EditorSDK.Forms.Button buttonShowIpConfigurationDialog;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelCurrentIp;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelCurrentMode;
        /// <summary>
        /// Docked to the top of the page, so it spans the full width above the group boxes.
        /// </summary>
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;


        #region "Construction / Destruction"
        /// <summary>
        /// Constructor of the controller information page
        /// </summary>
        public ControllerInformationPage()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
            // image for offline information
            _iconBox.Icon = SystemIcons.Information;
            // set image for alarm
            iconboxTimeoutMonitoring.Icon = SystemIcons.Warning;
        }
        #endregion

        #region Setup

        /// <summary>
        /// Replaces the designer's fixed texts with translation keys, so the labels follow the
        /// active language.
        /// </summary>
        protected override void SetupTranslations()
        {
            _groupBoxControllerInfo.TranslationKey = Translations.ParameterPageControllerControllerInfo.ID;
            _roValuePanelHardwareVersion.LabelTranslationKey = Translations.ParameterPageControllerHardwareVersion.ID;
            _roValuePanelFirmwareVersion.LabelTranslationKey = Translations.ParameterPageControllerFirmwareVersion.ID;
            _roValuePanelSerialNumber.LabelTranslationKey = Translations.ParameterPageControllerSerialNumber.ID;

            _labelOfflineInfo.TranslationKey = Translations.ParameterPageControllerOfflineInfo.ID;
            labelTimeoutMonitoring.TranslationKey = Translations.ParameterPageControllerWarningTimeoutMonitoring.ID;

            buttonShowIpConfigurationDialog.TranslationKey = Translations.ParameterPageNetworkSettingsButtonSetNetworkSettings.ID;
            groupBoxCurrentConfiguration.TranslationKey = Translations.ParameterPageNetworkSettingsCurrentSettings.ID;
            readOnlyValuePanelCurrentMode.LabelTranslationKey = Translations.ParameterPageNetworkSettingsCurrentMode.ID;
            readOnlyValuePanelCurrentIp.LabelTranslationKey = Translations.ParameterPageNetworkSettingsCurrentIp.ID;
        }

        /// <summary>
        /// The two current-configuration panels track runtime values directly. The button is
        /// enabled only while the device is online, so the IP dialog cannot be requested offline.
        /// </summary>
        protected override void SetupDataBinding()
        {
            readOnlyValuePanelCurrentMode.ValueVarLink = Params.CmmoBase.Runtime.IpConfiguration.IpMode.CurrentState;
            readOnlyValuePanelCurrentIp.ValueVarLink = Params.CmmoBase.Runtime.IpConfiguration.IpV4Address.CurrentState;
            buttonShowIpConfigurationDialog.EnabledVarLink = Params.Drives.Device.Status.Online;
        }

        /// <summary>
        /// Bookmarks point into the "ControllerInformation" help file, so each control can open its
        /// own section.
        /// </summary>
        protected override void SetupHelp()
        {
            // set help file
            base.HelpInfo.HelpFile = "ControllerInformation";

            // set bookmarks of controls
            _roValuePanelFirmwareVersion.HelpInfo.Bookmark = "FirmwareVersion";
            _roValuePanelHardwareVersion.HelpInfo.Bookmark = "HardwareVersion";
            _roValuePanelSerialNumber.HelpInfo.Bookmark = "SerialNumber";
            readOnlyValuePanelCurrentIp.HelpInfo.Bookmark = "CurrentIp";
            readOnlyValuePanelCurrentMode.HelpInfo.Bookmark = "CurrentMode";
            buttonShowIpConfigurationDialog.HelpInfo.Bookmark = "ShowIpConfigurationDialog";
        }

        #endregion

        /// <summary>
        /// The base initialization runs first. The three handlers are attached next, and the three
        /// Update calls then fill the page from the current values. Without those calls the page
        /// would stay at its designer defaults until the first change event.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // set event method for changes in device information
            Params.CmmoBase.Device.Information.GetVar().ValueChanged += this.DeviceInformation_ValueChanged;
            // set event method for changes in offline information
            Params.Drives.Device.Status.Offline.ValueChanged += this.Offline_ValueChanged;
            // set event method for changes DeactivateTimeoutMonitoring
            Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.ValueChanged += this.DeactivateTimeoutMonitoring_ValueChanged;

            // show Controller Information
            UpdateVersions();
            // set visibility of offline information
            UpdateOfflineInfo();
            // set visibility of timeout monitoring
            UpdateTimeoutInfo();
        }

        /// <summary>
        /// Detaches exactly the handlers attached in InitSP before the base cleanup. A handler left
        /// attached would keep this page referenced by the parameter variables and would still run
        /// after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            // reset event method for changes in device information
            Params.CmmoBase.Device.Information.GetVar().ValueChanged -= this.DeviceInformation_ValueChanged;
            // reset event method for changes in offline information
            Params.Drives.Device.Status.Offline.ValueChanged -= this.Offline_ValueChanged;
            // reset event method for changes DeactivateTimeoutMonitoring
            Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.ValueChanged -= this.DeactivateTimeoutMonitoring_ValueChanged;
            
            base.CleanupSP();
        }

        public override bool IsValid()
        {
            // The page counts as valid exactly when the network settings variable reports Valid;
            // no other value on this page is checked.
            return Params.CmmoBase.Runtime.NetworkSettings.GetVar().Valid;
        }

        private void DeviceInformation_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateVersions();
        }

        private void Offline_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateOfflineInfo();
        }

        private void DeactivateTimeoutMonitoring_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateTimeoutInfo();
        }

        /// <summary>
        /// All three modifiers must be held and the device must be offline. For example, Shift+Ctrl
        /// without Alt, or any combination while online, does nothing. The toggle raises
        /// DeactivateTimeoutMonitoring.ValueChanged, which shows or hides the timeout warning
        /// through UpdateTimeoutInfo.
        /// </summary>
        private void pictureBoxController_DoubleClick(object sender, EventArgs e)
        {
            // Check if controller is offline and shift, control and alt keys are pressed
            if (Params.Drives.Device.Status.Offline.Value &&
                ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) &&
                ((Control.ModifierKeys & Keys.Control) == Keys.Control) &&
                ((Control.ModifierKeys & Keys.Alt) == Keys.Alt))
            {
                // toggle DeactivateTimeoutMonitoring state
                Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.Value = !(Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.Value);
            }
        }

        /// <summary>
        /// Each of the three values is handled the same way. For example, an empty HardwareVersion
        /// removes the panel's variable link and shows the translated "unknown" text. A non-empty
        /// value links the panel to the variable so it displays that value.
        /// </summary>
        private void UpdateVersions()
        {
            // hardware version
            if (String.IsNullOrEmpty(Params.CmmoBase.Device.Information.HardwareVersion.Value))
            {
                // The link is cleared before ValueText is set, so the panel is no longer tied to
                // the empty variable when the fixed text is written.
                _roValuePanelHardwareVersion.ValueVarLink = null;
                _roValuePanelHardwareVersion.ValueText = Translations.ParameterPageControllerUnknown.TranslatedMsg;
            }
            else
            {
                _roValuePanelHardwareVersion.ValueVarLink = Params.CmmoBase.Device.Information.HardwareVersion;
            }

            // firmware version
            if (String.IsNullOrEmpty(Params.CmmoBase.Device.Information.FirmwareVersion.Value))
            {
                _roValuePanelFirmwareVersion.ValueVarLink = null;
                _roValuePanelFirmwareVersion.ValueText = Translations.ParameterPageControllerUnknown.TranslatedMsg;
            }
            else
            {
                _roValuePanelFirmwareVersion.ValueVarLink = Params.CmmoBase.Device.Information.FirmwareVersion;
            }

            // serial number
            if (String.IsNullOrEmpty(Params.CmmoBase.Device.Information.SerialNumber.Value))
            {
                _roValuePanelSerialNumber.ValueVarLink = null;
                _roValuePanelSerialNumber.ValueText = Translations.ParameterPageControllerUnknown.TranslatedMsg;
            }
            else
            {
                _roValuePanelSerialNumber.ValueVarLink = Params.CmmoBase.Device.Information.SerialNumber;
            }
        }

        /// <summary>
        /// Indicate offline/online
        /// </summary>
        private void UpdateOfflineInfo()
        {
            // online/offline
            bool offline = Params.Drives.Device.Status.Offline.Value;
            // Offline changes may be raised off the UI thread. In that case the method posts
            // itself to the UI thread without waiting, and the posted call reads the Offline value
            // again.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.UpdateOfflineInfo));
            }
            else
            {
                try
                {

                    // The icon and the label always share the same visibility: both are visible
                    // while offline and both are hidden while online.
                    _iconBox.Visible = offline;
                    _labelOfflineInfo.Visible = offline;
                }
                catch (System.Exception)
                {
                    // ignore exception, if controls are closed
                }
            }
        }

        /// <summary>
        /// Indicate timeout monitoring
        /// </summary>
        private void UpdateTimeoutInfo()
        {
            // timeout monitoring deactivated
            bool deactivated = Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.Value;
            // Shown while monitoring is deactivated and hidden otherwise. Unlike
            // UpdateOfflineInfo, this method sets visibility directly without a thread check.
            iconboxTimeoutMonitoring.Visible = deactivated;
            labelTimeoutMonitoring.Visible = deactivated;
        }

        private void buttonShowIpConfigurationDialog_Click(object sender, EventArgs e)
        {
            // Only the "ShowIpConfiguration" command is sent here; whatever handles that command
            // is responsible for opening the dialog.
            ServiceProvider.SendCommand("ShowIpConfiguration", EditorSDK.CommandEventArgs.Empty);
        }

        /// <summary>
        /// Creates and places the controls, with layout suspended until all of them are added. The
        /// constructor calls it before assigning the icons, because those fields are null until
        /// this method runs. The German texts set here act as fallbacks until SetupTranslations
        /// applies keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            this._groupBoxControllerInfo = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this._roValuePanelSerialNumber = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this._roValuePanelFirmwareVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this._roValuePanelHardwareVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this._labelOfflineInfo = new Zallevia.EditorSDK.Forms.Label();
            this._iconBox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.label1 = new Zallevia.EditorSDK.Forms.Label();
            this.labelTimeoutMonitoring = new Zallevia.EditorSDK.Forms.Label();
            this.iconboxTimeoutMonitoring = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.groupBoxCurrentConfiguration = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonShowIpConfigurationDialog = new Zallevia.EditorSDK.Forms.Button();
            this.readOnlyValuePanelCurrentIp = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelCurrentMode = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this._pictureBoxController = new System.Windows.Forms.PictureBox();
            this._groupBoxControllerInfo.SuspendLayout();
            this.groupBoxCurrentConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxController)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupBoxControllerInfo
            // 
            this._groupBoxControllerInfo.ComponentsEnabled = true;
            this._groupBoxControllerInfo.Controls.Add(this._roValuePanelSerialNumber);
            this._groupBoxControllerInfo.Controls.Add(this._roValuePanelFirmwareVersion);
            this._groupBoxControllerInfo.Controls.Add(this._roValuePanelHardwareVersion);
            this._groupBoxControllerInfo.Location = new System.Drawing.Point(12, 60);
            this._groupBoxControllerInfo.Name = "_groupBoxControllerInfo";
            this._groupBoxControllerInfo.Size = new System.Drawing.Size(400, 89);
            this._groupBoxControllerInfo.TabIndex = 1;
            this._groupBoxControllerInfo.TabStop = false;
            this._groupBoxControllerInfo.Text = "Controller-Informationen (online)";
            this._groupBoxControllerInfo.TranslationKey = null;
            // 
            // _roValuePanelSerialNumber
            // 
            this._roValuePanelSerialNumber.Command = null;
            this._roValuePanelSerialNumber.LabelText = "Seriennummer:";
            this._roValuePanelSerialNumber.LabelWidth = 144F;
            this._roValuePanelSerialNumber.LinkedVar = null;
            this._roValuePanelSerialNumber.Location = new System.Drawing.Point(12, 60);
            this._roValuePanelSerialNumber.Name = "_roValuePanelSerialNumber";
            this._roValuePanelSerialNumber.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._roValuePanelSerialNumber.ShowValueToolTip = true;
            this._roValuePanelSerialNumber.Size = new System.Drawing.Size(324, 18);
            this._roValuePanelSerialNumber.TabIndex = 2;
            this._roValuePanelSerialNumber.UnitText = "";
            this._roValuePanelSerialNumber.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this._roValuePanelSerialNumber.ValueDisplayFormat = variantFormat1;
            this._roValuePanelSerialNumber.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this._roValuePanelSerialNumber.ValueText = "unbekannt";
            this._roValuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // _roValuePanelFirmwareVersion
            // 
            this._roValuePanelFirmwareVersion.Command = null;
            this._roValuePanelFirmwareVersion.LabelText = "Firmwareversion:";
            this._roValuePanelFirmwareVersion.LabelWidth = 144F;
            this._roValuePanelFirmwareVersion.LinkedVar = null;
            this._roValuePanelFirmwareVersion.Location = new System.Drawing.Point(12, 40);
            this._roValuePanelFirmwareVersion.Name = "_roValuePanelFirmwareVersion";
            this._roValuePanelFirmwareVersion.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._roValuePanelFirmwareVersion.ShowValueToolTip = true;
            this._roValuePanelFirmwareVersion.Size = new System.Drawing.Size(324, 18);
            this._roValuePanelFirmwareVersion.TabIndex = 1;
            this._roValuePanelFirmwareVersion.UnitText = "";
            this._roValuePanelFirmwareVersion.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this._roValuePanelFirmwareVersion.ValueDisplayFormat = variantFormat2;
            this._roValuePanelFirmwareVersion.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this._roValuePanelFirmwareVersion.ValueText = "unbekannt";
            this._roValuePanelFirmwareVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // _roValuePanelHardwareVersion
            // 
            this._roValuePanelHardwareVersion.Command = null;
            this._roValuePanelHardwareVersion.LabelText = "Hardwareversion:";
            this._roValuePanelHardwareVersion.LabelWidth = 144F;
            this._roValuePanelHardwareVersion.LinkedVar = null;
            this._roValuePanelHardwareVersion.Location = new System.Drawing.Point(12, 20);
            this._roValuePanelHardwareVersion.Name = "_roValuePanelHardwareVersion";
            this._roValuePanelHardwareVersion.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._roValuePanelHardwareVersion.ShowValueToolTip = true;
            this._roValuePanelHardwareVersion.Size = new System.Drawing.Size(324, 18);
            this._roValuePanelHardwareVersion.TabIndex = 0;
            this._roValuePanelHardwareVersion.UnitText = "";
            this._roValuePanelHardwareVersion.UnitWidth = 0F;
            variantFormat3.ReadOnly = false;
            this._roValuePanelHardwareVersion.ValueDisplayFormat = variantFormat3;
            this._roValuePanelHardwareVersion.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this._roValuePanelHardwareVersion.ValueText = "unbekannt";
            this._roValuePanelHardwareVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // _labelOfflineInfo
            // 
            this._labelOfflineInfo.DisplayFormat.ReadOnly = false;
            this._labelOfflineInfo.Location = new System.Drawing.Point(48, 290);
            this._labelOfflineInfo.Name = "_labelOfflineInfo";
            this._labelOfflineInfo.Size = new System.Drawing.Size(560, 18);
            this._labelOfflineInfo.TabIndex = 4;
            this._labelOfflineInfo.Text = "Die Controller-Daten beziehen sich auf die bei der letzten Verbindung ausgelesenen" +
                " Informationen.";
            this._labelOfflineInfo.TextVarLink = null;
            this._labelOfflineInfo.TextWrap = true;
            // 
            // _iconBox
            // 
            this._iconBox.Command = null;
            this._iconBox.Icon = null;
            this._iconBox.LinkedVar = null;
            this._iconBox.Location = new System.Drawing.Point(12, 282);
            this._iconBox.Name = "_iconBox";
            this._iconBox.Size = new System.Drawing.Size(32, 32);
            this._iconBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.DisplayFormat.ReadOnly = false;
            this.label1.Location = new System.Drawing.Point(178, 320);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(470, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Die Controller-Daten beziehen sich auf die bei der letzten Verbindung ausgelesenen" +
                " Informationen.";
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
            this.readOnlyValuePanelCurrentIp.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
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
            this.readOnlyValuePanelCurrentMode.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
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
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1363, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // _pictureBoxController
            // 
            this._pictureBoxController.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._pictureBoxController.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._pictureBoxController.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.ParameterPage_ControllerInformation_ControllerStehend;
            this._pictureBoxController.InitialImage = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.ParameterPage_ControllerInformation_ControllerStehend;
            this._pictureBoxController.Location = new System.Drawing.Point(430, 66);
            this._pictureBoxController.Name = "_pictureBoxController";
            this._pictureBoxController.Size = new System.Drawing.Size(180, 200);
            this._pictureBoxController.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxController.TabIndex = 4;
            this._pictureBoxController.TabStop = false;
            this._pictureBoxController.DoubleClick += new System.EventHandler(this.pictureBoxController_DoubleClick);
            // 
            // ControllerInformationPage
            // 
            this.Controls.Add(this._labelOfflineInfo);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this._iconBox);
            this.Controls.Add(this.groupBoxCurrentConfiguration);
            this.Controls.Add(this.labelTimeoutMonitoring);
            this.Controls.Add(this.iconboxTimeoutMonitoring);
            this.Controls.Add(this._groupBoxControllerInfo);
            this.Controls.Add(this._pictureBoxController);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ControllerInformationPage";
            this.Size = new System.Drawing.Size(1363, 752);
            this._groupBoxControllerInfo.ResumeLayout(false);
            this.groupBoxCurrentConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
