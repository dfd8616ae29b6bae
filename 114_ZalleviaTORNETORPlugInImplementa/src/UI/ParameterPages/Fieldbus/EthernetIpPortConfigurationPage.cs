/*
 * Shows and edits the EthernetIP settings of two controller ports on a WinForms parameter page,
 * with one port configuration control per port. Each control is bound to three stored settings
 * (config mode, speed, duplex mode) and to the matching runtime values read back from the
 * controller. The CommunicationAdapter property names one upload command, one download command and
 * six sync units for those settings. GetCopyVariables and PasteVariables move the same six
 * settings through copy and paste. OnSelection subscribes to the device's online flag and
 * OnDeselection unsubscribes, so the two calls must stay paired.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    /// <summary>
    /// The EthernetIP Port configuration ParameterPage.
    /// </summary>
    public class EthernetIpPortConfigurationPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EthernetIpPortConfigurationPage"/> class.
        /// </summary>
        public EthernetIpPortConfigurationPage()
        {
            // Child controls must exist before HelpFile is set, and InitializeComponent itself
            // sets HelpInfo.HelpFile to null, so assigning it any earlier would be overwritten.
            InitializeComponent();

            // Help linking
            this.HelpInfo.HelpFile = "EthernetIpPortConfiguration";
        }
        /// <summary>
        /// Gets the communication adapter.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The list is rebuilt on every get. Each unit pairs a setting's label translation
                // ID with a variable's full name, and both ports share one label per setting, so
                // the six units use three labels.
                List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>();
                syncUnits.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpConfigurationMode.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1ConfigMode.FullName, string.Empty));
                syncUnits.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpConfigurationMode.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2ConfigMode.FullName, string.Empty));
                syncUnits.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpDuplexMode.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1DuplexMode.FullName, string.Empty));
                syncUnits.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpDuplexMode.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2DuplexMode.FullName, string.Empty));
                syncUnits.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpSpeed.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1Speed.FullName, string.Empty));
                syncUnits.Add(new SynchronisationUnit(this.Translations.ParameterPageFieldbusEthernetIpSpeed.ID, this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2Speed.FullName, string.Empty));
                // The adapter is keyed by the general fieldbus page translation ID rather than an
                // EthernetIP-specific one, and it carries exactly one upload and one download
                // command name.
                return new CommunicationAdapter(
                    Translations.ParameterPageFieldbus.ID,
                    new string[] { "UploadEthernetIpPortConfiguration" },
                    new string[] { "DownloadEthernetIpPortConfiguration" },
                    syncUnits.ToArray());
            }
        }
        /// <summary>
        /// Determines whether the instance of this page is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is valid]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsValid()
        {
            // Validity is read from the whole EthernetIp parameter group's Valid flag, not checked
            // on each of the six port variables.
            return Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.GetVar().Valid;
        }
        /// <summary>
        /// Called when the page has been selected within the tree.
        /// </summary>
        public override void OnSelection()
        {
            // The base selection logic runs first, then the handler is attached. Because += does
            // not remove duplicates, a second OnSelection without an OnDeselection in between
            // would attach Online_ValueChanged twice.
            base.OnSelection();

            // Subscribe to the events
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
        }
        /// <summary>
        /// Called when the page has been de-selected within the tree.
        /// </summary>
        public override void OnDeselection()
        {
            // Remove event subscriptions
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            // The handler is detached before the base deselection logic runs, which reverses the
            // order used in OnSelection.
            base.OnDeselection();
        }
        /// <summary>
        /// Pastes the variables.
        /// </summary>
        /// <param name="pastedVariables">The pasted variables.</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // If the variables cannot be pasted into this page, just leave
            if (IsPastePossible(pastedVariables) == false)
            {
                // If IsPastePossible returns false, this method changes no variable.
                return;
            }

            // Paste the values into the parameter variables
            PasteValuesIntoVariables(pastedVariables);
        }
        /// <summary>
        /// Gets the copy variables.
        /// </summary>
        /// <returns></returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // The order is port 1 mode, speed and duplex, then the same three for port 2, which
            // differs from the order of the sync units. Each value is the variable's IntValue
            // formatted with the invariant culture, so the copied text does not depend on the
            // user's locale.
            List<CopyPasteVariable> variables = new List<CopyPasteVariable>();

            variables.Add(new CopyPasteVariable(Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1ConfigMode.FullName, Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1ConfigMode.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1Speed.FullName, Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1Speed.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1DuplexMode.FullName, Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1DuplexMode.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2ConfigMode.FullName, Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2ConfigMode.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2Speed.FullName, Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2Speed.IntValue.ToString(CultureInfo.InvariantCulture)));
            variables.Add(new CopyPasteVariable(Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2DuplexMode.FullName, Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2DuplexMode.IntValue.ToString(CultureInfo.InvariantCulture)));

            // A new array is built and returned on each call.
            return variables.ToArray();
        }
        /// <summary>
        /// Setups the data binding.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // The base binding runs first. Control 1 is then wired only to Port1 variables and
            // control 2 only to Port2 variables. In each control, the Settings links point at the
            // stored Data.Controller.Fieldbus parameters and the Controller links point at
            // Runtime.EthernetIpSettings, so mixing them up would show stored values as live ones
            // or the reverse.
            base.SetupDataBinding();
            ethernetIpPortConfigurationControl1.SettingsConfigModeGroupVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1ConfigMode;
            ethernetIpPortConfigurationControl1.SettingsSpeedValueVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1Speed;
            ethernetIpPortConfigurationControl1.SettingsDuplexModeValueVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port1DuplexMode;
            ethernetIpPortConfigurationControl1.ControllerConfigModeValueVarLink = this.Params.CmmoBase.Runtime.EthernetIpSettings.Port1ConfigMode;
            ethernetIpPortConfigurationControl1.ControllerSpeedValueVarLink = this.Params.CmmoBase.Runtime.EthernetIpSettings.Port1Speed;
            ethernetIpPortConfigurationControl1.ControllerDuplexModeValueVarLink = this.Params.CmmoBase.Runtime.EthernetIpSettings.Port1DuplexMode;

            // The second control mirrors the first exactly, with every Port1 variable replaced by
            // its Port2 counterpart.
            ethernetIpPortConfigurationControl2.SettingsConfigModeGroupVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2ConfigMode;
            ethernetIpPortConfigurationControl2.SettingsSpeedValueVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2Speed;
            ethernetIpPortConfigurationControl2.SettingsDuplexModeValueVarLink = this.Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.Port2DuplexMode;
            ethernetIpPortConfigurationControl2.ControllerConfigModeValueVarLink = this.Params.CmmoBase.Runtime.EthernetIpSettings.Port2ConfigMode;
            ethernetIpPortConfigurationControl2.ControllerSpeedValueVarLink = this.Params.CmmoBase.Runtime.EthernetIpSettings.Port2Speed;
            ethernetIpPortConfigurationControl2.ControllerDuplexModeValueVarLink = this.Params.CmmoBase.Runtime.EthernetIpSettings.Port2DuplexMode;
        }
        /// <summary>
        /// Setups the translations.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // These keys replace the designer titles "Port 1" and "Port 2" with translated
            // headers.
            groupLine1.TranslationKey = Translations.ParameterPageFieldbusEthernetIpPort1.ID;
            groupLine2.TranslationKey = Translations.ParameterPageFieldbusEthernetIpPort2.ID;
            // The designer leaves MessageTranslationKey null and MessageText as a placeholder, so
            // this key supplies the warning text shown to the user.
            warningControl.MessageTranslationKey = "WarningText.ResetRequired";
        }
        /// <summary>
        /// Setups the help.
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();

            // Both port controls copy the page's HelpFile, so they open the same help topic as the
            // page.
            ethernetIpPortConfigurationControl1.HelpInfo.HelpFile = HelpInfo.HelpFile;
            ethernetIpPortConfigurationControl2.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }
        /// <summary>
        /// Initializes the service provider.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // The page's ServiceProvider is passed to both port controls only after base.InitSP
            // has run.
            ethernetIpPortConfigurationControl1.ServiceProvider = this.ServiceProvider;
            ethernetIpPortConfigurationControl2.ServiceProvider = this.ServiceProvider;
        }
        /// <summary>
        /// Handles the ValueChanged event of the Online variable.
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call and only if it
            // was created, since components starts as null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupLine1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.groupLine2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl();
            this.ethernetIpPortConfigurationControl2 = new Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls.EthernetIpPortConfigurationControl();
            this.ethernetIpPortConfigurationControl1 = new Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls.EthernetIpPortConfigurationControl();
            this.SuspendLayout();

            // 
            // groupLine1
            //             
            this.groupLine1.BackColor = System.Drawing.SystemColors.Control;
            this.groupLine1.Command = null;
            this.groupLine1.LinkedVar = null;
            this.groupLine1.Location = new System.Drawing.Point(10, 63);
            this.groupLine1.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.groupLine1.Name = "groupLine1";
            this.groupLine1.Size = new System.Drawing.Size(557, 23);
            this.groupLine1.TabIndex = 15;
            this.groupLine1.Title = "Port 1";
            //             
            // groupLine2
            // 
            this.groupLine2.BackColor = System.Drawing.SystemColors.Control;
            this.groupLine2.Command = null;
            this.groupLine2.LinkedVar = null;
            this.groupLine2.Location = new System.Drawing.Point(10, 244);
            this.groupLine2.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.groupLine2.Name = "groupLine2";
            this.groupLine2.Size = new System.Drawing.Size(557, 23);
            this.groupLine2.TabIndex = 18;
            this.groupLine2.Title = "Port 2";
            // 
            // warningControl
            // 
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(10, 425);
            this.warningControl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.warningControl.MessageText = "ResetRequiredWarning";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(563, 66);
            this.warningControl.TabIndex = 89;
            this.warningControl.Translate = true;
            //
            // ethernetIpPortConfigurationControl2
            //
            this.ethernetIpPortConfigurationControl2.Command = null;
            this.ethernetIpPortConfigurationControl2.LinkedVar = null;
            this.ethernetIpPortConfigurationControl2.Location = new System.Drawing.Point(10, 280);
            this.ethernetIpPortConfigurationControl2.Name = "ethernetIpPortConfigurationControl2";
            this.ethernetIpPortConfigurationControl2.Size = new System.Drawing.Size(563, 139);
            this.ethernetIpPortConfigurationControl2.TabIndex = 20;
            // 
            // ethernetIpPortConfigurationControl1
            // 
            this.ethernetIpPortConfigurationControl1.Command = null;
            this.ethernetIpPortConfigurationControl1.LinkedVar = null;
            this.ethernetIpPortConfigurationControl1.Location = new System.Drawing.Point(10, 92);
            this.ethernetIpPortConfigurationControl1.Name = "ethernetIpPortConfigurationControl1";
            this.ethernetIpPortConfigurationControl1.Size = new System.Drawing.Size(563, 139);
            this.ethernetIpPortConfigurationControl1.TabIndex = 19;
            // 
            // EthernetIpPortConfigurationPage
            //             
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.ethernetIpPortConfigurationControl2);
            this.Controls.Add(this.ethernetIpPortConfigurationControl1);
            this.Controls.Add(this.groupLine2);
            this.Controls.Add(this.groupLine1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "EthernetIpPortConfigurationPage";
            this.Size = new System.Drawing.Size(1500, 713);
            this.Controls.SetChildIndex(this.groupLine1, 0);
            this.Controls.SetChildIndex(this.groupLine2, 0);
            this.Controls.SetChildIndex(this.ethernetIpPortConfigurationControl1, 0);
            this.Controls.SetChildIndex(this.ethernetIpPortConfigurationControl2, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Fields

        /// <summary>
        /// These fields hold the designer-created children. The trailing 1 or 2 in each port
        /// control's name matches the Port1 or Port2 variables bound to it in SetupDataBinding.
        /// </summary>
        private GroupLine groupLine1;
        private GroupLine groupLine2;
        private EthernetIpPortConfigurationControl ethernetIpPortConfigurationControl1;
        private EthernetIpPortConfigurationControl ethernetIpPortConfigurationControl2;
        private MessageUserControl warningControl;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
