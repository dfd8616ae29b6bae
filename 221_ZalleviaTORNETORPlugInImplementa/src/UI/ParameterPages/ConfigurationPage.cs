/*
 * Shows the drive configuration stored under Params.CmmoBase.Data.Configuration and lets the user
 * create, edit or clear it. InitSP subscribes to changes of the device online status and of the
 * linear unit, and registers the "UpdateConfigurationPage" command. CleanupSP undoes all three in
 * reverse order. Create and Edit set the wizard's CreateConfiguration flag, copy the stored values
 * into the wizard parameters and send "ShowCmxhConfigurationWizard". Clear asks for confirmation
 * and then sends the reset commands. After each of these actions the page reloads its panel from
 * the stored data and updates its buttons: Runtime.Configuration.Present decides which buttons are
 * visible, and the online status decides whether Clear and Edit are enabled.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages
{
    public class ConfigurationPage : CmmoBaseMainPage
    {
        #region private variables

        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;
        private IContainer components;
        /// <summary>
        /// Read-only view of the stored configuration. LoadCurrentConfigurationToConfigPanel fills
        /// it, and UpdateControls shows it only while a configuration is present.
        /// </summary>
        private CmxhConfigurationUserControl currentCmxhConfiguration;
        private Zallevia.EditorSDK.Forms.Label labelDriveConfiguration;
        private Zallevia.EditorSDK.Forms.Button buttonClearConfiguration;
        private Zallevia.EditorSDK.Forms.Button buttonEditConfiguration;
        private Zallevia.EditorSDK.Forms.Button buttonCreateConfiguration;

        #endregion

        #region public methods /constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationPage()
        {
            InitializeComponent();
            DependsOnConfiguration = false;
        }

        #endregion
        #region protected methods

        protected override void InitSP()
        {
            // The base setup runs before the subscriptions and command registration below, which
            // use Params and ServiceProvider.
            base.InitSP();

            // Each subscription here has a matching unsubscribe in CleanupSP, so any handler added
            // here needs its removal added there as well.
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged += Linear_ValueChanged;

            // Lets other code refresh this page by sending this command; the handler reloads the
            // panel and the button visibility.
            ServiceProvider.RegCommandHandler("UpdateConfigurationPage", UpdateConfigurationPage);

            UpdateLinearMeasurementSystem();
            // This sets only visibility. Whether Clear and Edit are enabled is set by
            // UpdateOnline, which runs on selection and on every change of the online status.
            UpdateControls();

            // Besides filling the panel, this recomputes Runtime.Configuration.ExcmTypeCode and
            // sends "UpdateConfigurationPanel".
            LoadCurrentConfigurationToConfigPanel();
        }

        protected override void CleanupSP()
        {
            // Teardown runs in the reverse order of InitSP, and the base cleanup comes last.
            ServiceProvider.UnregCommandHandler("UpdateConfigurationPage", UpdateConfigurationPage);

            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged -= Linear_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            base.CleanupSP();
        }

        public override void OnSelection()
        {
            UpdateOnline();
            // The wizard parameters are overwritten from the stored configuration each time the
            // page is selected, so edits left in the wizard from earlier are replaced.
            CopyCurrentConfigurationToConfigurationWizard();
        }

        public override void OnDeselection()
        {
            // The FirstConfiguration flag is cleared whenever the user leaves this page, whatever
            // its value was.
            Params.CmmoBase.Plugin.Configuration.FirstConfiguration.Value = false;
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = @"Configuration";

            buttonCreateConfiguration.HelpInfo.Bookmark = @"CreateConfig";
            buttonClearConfiguration.HelpInfo.Bookmark = @"DeleteConfig";
            buttonEditConfiguration.HelpInfo.Bookmark = @"EditConfig";
        }

        protected override void SetupTranslations()
        {
            buttonCreateConfiguration.TranslationKey = Translations.ConfigurationPanelCreate.ID;
            buttonClearConfiguration.TranslationKey = Translations.ConfigurationPanelDelete.ID;
            buttonEditConfiguration.TranslationKey = Translations.ConfigurationPanelChange.ID;
        }

        #endregion

        #region public properties

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The device instance name is transferred by default. If the runtime flag says the
                // device name is not valid, its download is refused instead.
                SyncAction downloadSyncAction = SyncAction.Transfer;

                if(!Params.CmmoBase.Runtime.Configuration.DeviceNameValid.Value)
                {
                    downloadSyncAction = SyncAction.Refuse;
                }

                SynchronizedVariable instanceNameSynchronizedVariable = new SynchronizedVariable(Params.System.DeviceInstanceName.FullName, "", downloadSyncAction);
                
                // One unit per configuration value, matching the fields copied in
                // LoadCurrentConfigurationToConfigPanel. Only the two workspace units pass
                // "Position" as the third argument; the others pass an empty string.
                SynchronisationUnit[] syncUnits = 
                {
                    new SynchronisationUnit(Translations.PluginName.ID, new[] {instanceNameSynchronizedVariable}),

                    new SynchronisationUnit(Translations.ParameterPageConfigurationControlInterface.ID, Params.CmmoBase.Data.Configuration.Controller.ControlInterface.FullName, ""),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationIntermediateCircuitVoltage.ID, Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.FullName, ""),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationSize.ID, Params.CmmoBase.Data.Configuration.Excm.Size.FullName, ""),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationLabelWorkspaceX.ID, Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.FullName, "Position"),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationLabelWorkspaceY.ID, Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.FullName, "Position"),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationLabelBrakePresent.ID, Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.FullName, ""),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationLabelVariantMotorPosition.ID, Params.CmmoBase.Data.Configuration.Excm.MotorPosition.FullName, ""),
                };

                // Upload and download run through the "UploadConfiguration" and
                // "DownloadConfiguration" commands over the units above.
                return new CommunicationAdapter(Translations.ParameterPageConfiguration.ID, new[] { "UploadConfiguration" }, new[] { "DownloadConfiguration" }, syncUnits);
            }
        }

        public override bool IsValid()
        {
            // Validity is taken from the configuration variable as a whole, not from the single
            // fields.
            return Params.CmmoBase.Data.Configuration.GetVar().Valid;
        }

        /// <summary>
        /// Copy and paste are never offered for this page, whatever variables are involved.
        /// </summary>
        public override bool IsCopyPossible()
        {
            return false;
        }

        public override bool IsPastePossible(CopyPasteVariable[] pastedVariables)
        {
            return false;
        }

        #endregion

        #region event handler

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateOnline();
        }

        private void Linear_ValueChanged(object sender, EventArgs e)
        {
            UpdateLinearMeasurementSystem();
        }

        private void ButtonEditConfiguration_Click(object sender, EventArgs e)
        {
            // Setting this flag to false is the only difference from the Create handler, which
            // sets it to true before the same steps.
            Params.CmmoBase.Plugin.ConfigurationWizard.CreateConfiguration.Value = false;

            CopyCurrentConfigurationToConfigurationWizard();

            ServiceProvider.SendCommand("ShowCmxhConfigurationWizard", CommandEventArgs.Empty);

            // After the wizard command returns, the panel is reloaded from Data.Configuration so
            // that it shows what was stored. UpdateControls then swaps the Create button for Edit
            // and Clear if Present has changed.
            LoadCurrentConfigurationToConfigPanel();
            UpdateControls();
        }

        private void ButtonCreateConfiguration_Click(object sender, EventArgs e)
        {
            Params.CmmoBase.Plugin.ConfigurationWizard.CreateConfiguration.Value = true;

            CopyCurrentConfigurationToConfigurationWizard();

            ServiceProvider.SendCommand("ShowCmxhConfigurationWizard", CommandEventArgs.Empty);

            LoadCurrentConfigurationToConfigPanel();
            UpdateControls();
        }

        private void ButtonClearConfiguration_Click(object sender, EventArgs e)
        {
            // The translated text is passed through String.Format with no arguments, so the
            // returned text is just the translated message.
            string messageText = String.Format(CultureInfo.CurrentCulture, Translations.DialogResetConfigurationText.TranslatedMsg);
            string messageCaption = String.Format(CultureInfo.CurrentCulture, Translations.DialogResetConfigurationCaption.TranslatedMsg);

            DialogResult decision = MessageBox.Show(messageText, messageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            // Choosing No leaves the configuration, the pages and the panel unchanged.
            if (decision == DialogResult.Yes)
            {
                // The configuration is reset before the pages. The panel is then reloaded from the
                // reset data, and the buttons are updated from the new Present value.
                ServiceProvider.SendCommand("ResetConfiguration", CommandEventArgs.Empty);
                ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);

                LoadCurrentConfigurationToConfigPanel();
                UpdateControls();
            }
        }

        private void LabelDriveConfiguration_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a double-click with Ctrl held toggles the mode; a plain double-click does
            // nothing.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (!Params.CmmoBase.Data.DevelopersMode.Value)
                {
                    // This stores the flag only. As the message says, the mode takes effect after
                    // the plugin is closed and reloaded.
                    Params.CmmoBase.Data.DevelopersMode.Value = true;

                    MessageBox.Show("Developers Mode is set. "
                        + "To activate it you have to close and reload this plugin."
                        + "\n\nAttention! Using the plugin in this mode may cause unexpected behaviour of your system."
                        + " This mode is intended for internal use only.", "Developers Mode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Params.CmmoBase.Data.DevelopersMode.Value = false;

                    MessageBox.Show("Developers Mode is reset. To deactivate it you have to close and reload this plugin.", "Developers Mode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Handler for the registered "UpdateConfigurationPage" command; the command name and
        /// arguments are ignored.
        /// </summary>
        void UpdateConfigurationPage(String command, CommandEventArgs e)
        {
            LoadCurrentConfigurationToConfigPanel();
            UpdateControls();
        }

        #endregion

        #region private methods

        private void UpdateLinearMeasurementSystem()
        {
            switch (Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value)
            {
                case LinearMeasurementsEnum.SystemOfMeasurements_Linear_Millimeter:
                   
                    break;

                case LinearMeasurementsEnum.SystemOfMeasurements_Linear_Inch:

                    break;
            }
        }

        private void UpdateControls()
        {
            // When Present is true, Create is hidden and Edit, Clear and the panel are shown; when
            // it is false, only Create is shown. Create and the panel share the same location, so
            // exactly one of them is visible.
            if (Params.CmmoBase.Runtime.Configuration.Present.Value)
            {
                buttonCreateConfiguration.Visible = false;
                buttonClearConfiguration.Visible = true;
                buttonEditConfiguration.Visible = true;
                currentCmxhConfiguration.Visible = true;
            }
            else
            {
                buttonCreateConfiguration.Visible = true;
                buttonClearConfiguration.Visible = false;
                buttonEditConfiguration.Visible = false;
                currentCmxhConfiguration.Visible = false;
            }

            // The same Present flag chooses the label text, either the current-configuration
            // caption or the no-configuration caption.
            if (Params.CmmoBase.Runtime.Configuration.Present.Value)
            {
                labelDriveConfiguration.TranslationKey = Translations.ConfigurationPanelCurrentConfiguration.ID; ;
            }
            else
            {
                labelDriveConfiguration.TranslationKey = Translations.ConfigurationPanelNoConfiguration.ID;
            }
        }

        private void UpdateOnline()
        {
            // While the device is online, Clear and Edit are disabled. Create is not changed here,
            // so its state depends only on visibility.
            if (Params.Drives.Device.Status.Online.Value)
            {
                buttonClearConfiguration.Enabled = false;
                buttonEditConfiguration.Enabled = false;
            }
            else
            {
                buttonClearConfiguration.Enabled = true;
                buttonEditConfiguration.Enabled = true;
            }
        }

        private void LoadCurrentConfigurationToConfigPanel()
        {
            // All seven panel properties are assigned before LoadValues is called, so the panel
            // reads a complete set of values.
            currentCmxhConfiguration.ControlInterface = Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value;
            currentCmxhConfiguration.LoadVoltage = Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value;
            currentCmxhConfiguration.IsBrakeInstalled = Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value == VariantBrakeAvailableEnum.Variant_Brake_Available_Yes;
            currentCmxhConfiguration.MotorPosition = Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value;
            currentCmxhConfiguration.SizeAxisMotorUnit = Params.CmmoBase.Data.Configuration.Excm.Size.Value;
            // The (int) cast drops any fractional part of the stored workspace value; for example,
            // 300.7 becomes 300. The type code below uses the same truncated values.
            currentCmxhConfiguration.WorkspaceX = (int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value;
            currentCmxhConfiguration.WorkspaceY = (int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value;

            currentCmxhConfiguration.LoadValues();

            bool isBrakeInstalled = Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value == VariantBrakeAvailableEnum.Variant_Brake_Available_Yes;
            // This is true only for the right motor position. Left, or any other value, gives
            // false.
            bool motorPosition = Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value == MotorPositionsEnum.Motor_Position_Right;
            
            // The type code is built from size, both workspaces, brake and motor side. It is
            // stored in the runtime parameters, and "UpdateConfigurationPanel" then notifies
            // listeners that it has changed.
            string tc = TypeCodes.GetExcmTypeCode(Params.CmmoBase.Data.Configuration.Excm.Size.Value, (int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value, (int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value, isBrakeInstalled, motorPosition);

            Params.CmmoBase.Runtime.Configuration.ExcmTypeCode.Value = tc;

            ServiceProvider.SendCommand("UpdateConfigurationPanel", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Copies the same fields the panel shows into the wizard parameters. The brake value is
        /// turned into a bool, and the workspace values are copied without the int cast used for
        /// the panel.
        /// </summary>
        private void CopyCurrentConfigurationToConfigurationWizard()
        {
            Params.CmmoBase.Plugin.ConfigurationWizard.Controller.ControlInterface.Value = Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value;
            Params.CmmoBase.Plugin.ConfigurationWizard.Controller.LoadVoltage.Value = Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value;
            Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled.Value = Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value == VariantBrakeAvailableEnum.Variant_Brake_Available_Yes;
            Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.Value = Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value;
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value = Params.CmmoBase.Data.Configuration.Excm.Size.Value;
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX.Value = Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value;
            Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY.Value = Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value;
        }

        #endregion

        #region component designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelDriveConfiguration = new Zallevia.EditorSDK.Forms.Label();
            this.buttonClearConfiguration = new Zallevia.EditorSDK.Forms.Button();
            this.buttonEditConfiguration = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCreateConfiguration = new Zallevia.EditorSDK.Forms.Button();
            this.currentCmxhConfiguration = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls.CmxhConfigurationUserControl();
            this.SuspendLayout();
            // 
            // labelDriveConfiguration
            // 
            this.labelDriveConfiguration.AutoSize = true;
            this.labelDriveConfiguration.DisplayFormat.ReadOnly = false;
            this.labelDriveConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDriveConfiguration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.labelDriveConfiguration.Location = new System.Drawing.Point(15, 19);
            this.labelDriveConfiguration.Name = "labelDriveConfiguration";
            this.labelDriveConfiguration.Size = new System.Drawing.Size(118, 16);
            this.labelDriveConfiguration.TabIndex = 0;
            this.labelDriveConfiguration.Text = "DriveConfiguration";
            this.labelDriveConfiguration.TextVarLink = null;
            this.labelDriveConfiguration.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LabelDriveConfiguration_MouseDoubleClick);
            // 
            // buttonClearConfiguration
            // 
            this.buttonClearConfiguration.Command = null;
            this.buttonClearConfiguration.Location = new System.Drawing.Point(544, 19);
            this.buttonClearConfiguration.MouseDownCommand = null;
            this.buttonClearConfiguration.MouseUpCommand = null;
            this.buttonClearConfiguration.Name = "buttonClearConfiguration";
            this.buttonClearConfiguration.Size = new System.Drawing.Size(75, 23);
            this.buttonClearConfiguration.TabIndex = 2;
            this.buttonClearConfiguration.Text = "Clear";
            this.buttonClearConfiguration.UseVisualStyleBackColor = true;
            this.buttonClearConfiguration.Click += new System.EventHandler(this.ButtonClearConfiguration_Click);
            // 
            // buttonEditConfiguration
            // 
            this.buttonEditConfiguration.Command = null;
            this.buttonEditConfiguration.Location = new System.Drawing.Point(463, 19);
            this.buttonEditConfiguration.MouseDownCommand = null;
            this.buttonEditConfiguration.MouseUpCommand = null;
            this.buttonEditConfiguration.Name = "buttonEditConfiguration";
            this.buttonEditConfiguration.Size = new System.Drawing.Size(75, 23);
            this.buttonEditConfiguration.TabIndex = 1;
            this.buttonEditConfiguration.Text = "Edit";
            this.buttonEditConfiguration.UseVisualStyleBackColor = true;
            this.buttonEditConfiguration.Click += new System.EventHandler(this.ButtonEditConfiguration_Click);
            // 
            // buttonCreateConfiguration
            // 
            this.buttonCreateConfiguration.Command = null;
            this.buttonCreateConfiguration.Location = new System.Drawing.Point(18, 53);
            this.buttonCreateConfiguration.MouseDownCommand = null;
            this.buttonCreateConfiguration.MouseUpCommand = null;
            this.buttonCreateConfiguration.Name = "buttonCreateConfiguration";
            this.buttonCreateConfiguration.Size = new System.Drawing.Size(229, 48);
            this.buttonCreateConfiguration.TabIndex = 3;
            this.buttonCreateConfiguration.Text = "Create Drive Configuration";
            this.buttonCreateConfiguration.UseVisualStyleBackColor = true;
            this.buttonCreateConfiguration.Click += new System.EventHandler(this.ButtonCreateConfiguration_Click);
            // 
            // currentCmxhConfiguration
            // 
            this.currentCmxhConfiguration.Command = null;
            this.currentCmxhConfiguration.ControlInterface = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.ControlInterfacesEnum.Control_Interface_CMMT_AS_MC_INTERPOLATED_MOTION;
            this.currentCmxhConfiguration.IsBrakeInstalled = false;
            this.currentCmxhConfiguration.LinkedVar = null;
            this.currentCmxhConfiguration.LoadVoltage = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.ControllerLoadVoltagesEnum.Controller_LoadVoltage_24V;
            this.currentCmxhConfiguration.Location = new System.Drawing.Point(18, 53);
            this.currentCmxhConfiguration.MotorPosition = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.MotorPositionsEnum.Motor_Position_Left;
            this.currentCmxhConfiguration.Name = "currentCmxhConfiguration";
            this.currentCmxhConfiguration.Size = new System.Drawing.Size(614, 371);
            this.currentCmxhConfiguration.SizeAxisMotorUnit = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.ExcmSizesEnum.Excm_Size_20;
            this.currentCmxhConfiguration.TabIndex = 4;
            this.currentCmxhConfiguration.WorkspaceX = 0;
            this.currentCmxhConfiguration.WorkspaceY = 0;
            // 
            // ConfigurationPage
            //             
            this.AutoSize = true;
            this.Controls.Add(this.buttonCreateConfiguration);
            this.Controls.Add(this.buttonEditConfiguration);
            this.Controls.Add(this.buttonClearConfiguration);
            this.Controls.Add(this.labelDriveConfiguration);
            this.Controls.Add(currentCmxhConfiguration);

            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = null;            

            Name = "ConfigurationPage";
            Size = new System.Drawing.Size(1363, 752);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
