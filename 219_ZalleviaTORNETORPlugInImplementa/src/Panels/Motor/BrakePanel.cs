/*
 * Builds the motor brake settings page, with the brake delays, the automatic brake option and a
 * manual brake control that must be armed before it can be used. Brake parameters are bound to
 * controls by variable name and uploaded through the CommunicationAdapter. Parameter ValueChanged
 * events trigger small Update methods, which recompute control states from current values.
 * InitSP/CleanupSP hook the configuration events, and OnSelection/OnDeselection hook the live
 * device events for as long as the page is shown. The manualBrakeControlEnabled field and the
 * BrakeManuallyDeactivated runtime flag record whether this page released the brake, so the brake
 * can be re-engaged when the page is left or manual control is disarmed.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

    class BrakePanel : CmmpAsMainPage
    {
        private EditorSDK.Forms.GroupBox groupBoxBrakeGroup;
        private ValuePanel valuePanelUnlockDelay;
        private ValuePanel valuePanelLockDelay;
        private ValuePanel valuePanelMotorName;
        private EditorSDK.Forms.GroupBox groupBoxAutoBrakeGroup;
        private EditorSDK.Forms.CheckBox checkBoxAutoBrakeCheck;
        private ValuePanel valuePanelAutoDelay;
        private EditorSDK.Forms.GroupBox groupBoxBrakeControl;
        private ImageList imageList;
        private EditorSDK.Forms.Button buttonBrakeControl;
        private System.ComponentModel.IContainer components;
        private EditorSDK.Forms.Button buttonEnable;
        private WarningControl warningControl;
        /// <summary>
        /// Armed state of manual brake control, toggled only by buttonEnable and cleared on
        /// deselection; UpdateBrakeButtonEnabled, UpdateEnableButtonState and UpdateWarningVisible
        /// all read it.
        /// </summary>
        private bool manualBrakeControlEnabled = false;

        public override CommunicationAdapter CommunicationAdapter
        {
            // A new adapter is built on every read, grouping the lock delay, the unlock delay and
            // the auto-brake checkbox paired with its delay under the "UploadPageMotorBrake"
            // upload name.
            get
            {
                ArrayList synchronisationUnits = new ArrayList();

                synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelLockDelay));
                synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelUnlockDelay));
                // The optional unit pairs the checkbox with the auto delay panel instead of
                // registering the delay on its own.
                synchronisationUnits.Add(new SynchronisationUnitOptional(this.checkBoxAutoBrakeCheck, this.valuePanelAutoDelay));

                return new CommunicationAdapter(Translations.TreeViewMotor.ID, new string[] { "UploadPageMotorBrake" }, null, (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        public BrakePanel()
        {
            this.InitializeComponent();

            // Overrides the Warning mode set in InitializeComponent.
            this.warningControl.WarningMode = WarningControl.WarningModeType.Info;

            // Start.bmp becomes image index 0 and Stop.bmp index 1; UpdateBrakeButtonState selects
            // by these indices, so the add order must stay as is.
            this.imageList.Images.Add(Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Start.bmp")));
            this.imageList.Images.Add(Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Stop.bmp")));
        }

        protected override void InitSP()
        {
            // Subscribes to the four configuration values that decide the auto-brake controls,
            // then calls UpdateControls once so the page reflects current values before any change
            // event fires.
            base.InitSP();

            this.Params.CmmpAs.Motor.Brake.AutoBrakeEnable.ValueChanged += new EventHandler(this.AutoBrake_Changed);
            this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.ValueChanged += new EventHandler(this.SyncUsed_ValueChanged);
            this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged += new EventHandler(this.CamActive_ValueChanged);
            this.Params.CamMotionPlanData.MasterSettings.Type.ValueChanged += new EventHandler(this.MasterType_ValueChanged);

            this.UpdateControls();
        }

        protected override void CleanupSP()
        {
            // Removes the same handlers InitSP added; removal with a fresh EventHandler works
            // because delegates compare equal by target and method.
            this.Params.CmmpAs.Motor.Brake.AutoBrakeEnable.ValueChanged -= new EventHandler(this.AutoBrake_Changed);
            this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.ValueChanged -= new EventHandler(this.SyncUsed_ValueChanged);
            this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged -= new EventHandler(this.CamActive_ValueChanged);
            this.Params.CamMotionPlanData.MasterSettings.Type.ValueChanged -= new EventHandler(this.MasterType_ValueChanged);

            base.CleanupSP();
        }

        #region UI setup

        protected override void SetupDataBinding()
        {
            this.valuePanelUnlockDelay.ValueVar = this.Params.CmmpAs.Motor.Brake.UnlockDelay.FullName;
            this.valuePanelLockDelay.ValueVar = this.Params.CmmpAs.Motor.Brake.LockDelay.FullName;
            this.valuePanelMotorName.ValueVar = this.Params.CmmpAs.Configuration.Motor.Description.FullName;
            this.checkBoxAutoBrakeCheck.CheckedVar = this.Params.CmmpAs.Motor.Brake.AutoBrakeEnable.FullName;
            this.valuePanelAutoDelay.ValueVar = this.Params.CmmpAs.Motor.Brake.AutoBrakeActivationDelay.FullName;
        }

        protected override void SetupUnitTypes()
        {
            valuePanelUnlockDelay.UnitType = "Time";
            valuePanelLockDelay.UnitType = "Time";
            valuePanelAutoDelay.UnitType = "Time";
        }

        protected override void SetupTranslations()
        {
            this.groupBoxBrakeGroup.TranslationKey = Translations.SafetyBrakeGroup.ID;
            this.valuePanelUnlockDelay.LabelTranslationKey = Translations.SafetyUnlockDelay.ID;
            this.valuePanelLockDelay.LabelTranslationKey = Translations.SafetyLockDelay.ID;
            this.valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
            this.groupBoxAutoBrakeGroup.TranslationKey = Translations.SafetyAutoBrakeGroup.ID;
            this.checkBoxAutoBrakeCheck.TranslationKey = Translations.SafetyAutoBrakeEnabledDelay.ID;
            this.valuePanelAutoDelay.LabelTranslationKey = Translations.SafetyAutoBrakeDelay.ID;
            this.groupBoxBrakeControl.TranslationKey = Translations.SafetyBrakeControlGroup.ID;
            this.warningControl.DangerousNameTranslationKey = Translations.SafetyBrakeControlWarning.ID;
        }

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "MotorBrakePanel";

            // Help bookmarks reuse the translation keys, so they only get real keys if
            // SetupTranslations has already run.
            this.valuePanelUnlockDelay.HelpInfo.Bookmark = valuePanelUnlockDelay.LabelTranslationKey;
            this.valuePanelLockDelay.HelpInfo.Bookmark = valuePanelLockDelay.LabelTranslationKey;
            this.valuePanelMotorName.HelpInfo.Bookmark = valuePanelMotorName.LabelTranslationKey;
            this.checkBoxAutoBrakeCheck.HelpInfo.Bookmark = checkBoxAutoBrakeCheck.TranslationKey;
            this.valuePanelAutoDelay.HelpInfo.Bookmark = valuePanelAutoDelay.LabelTranslationKey;

            this.buttonBrakeControl.HelpInfo.Bookmark = "BrakeControl";
        }

        #endregion UI setup

        public override bool IsValid()
        {
            // Validity covers the whole Brake parameter group, not only the fields shown on this
            // page.
            return this.Params.CmmpAs.Motor.Brake.GetVar().Valid;
        }

        public override void OnSelection()
        {
            base.OnSelection();

            // Device and runtime events are hooked only while the page is selected, so the brake
            // button reacts to live drive state without handlers running on a hidden page.
            this.Params.Drives.Device.Status.TORNETORControl.ValueChanged += this.TornetorControl_ValueChanged;
            this.Params.Drives.Plugin.Configuration.EnableOperationDesired.ValueChanged += this.EnableOperationDesired_ValueChanged;
            this.Params.Drives.Device.Status.EnableOperation.ValueChanged += this.EnableOperation_ValueChanged;
            this.Params.Runtime.Device.Data.BrakeActivated.ValueChanged += this.BrakeActivated_ValueChanged;

            // Clearing the flag on entry means a later deselection only re-engages the brake if it
            // was released during this visit.
            this.Params.Runtime.Device.Data.BrakeManuallyDeactivated.Value = false;

            // Refreshes all four button and layout states, since none of the handlers above will
            // fire until a value changes.
            this.UpdateEnableButtonState();
            this.UpdateWarningVisible();
            this.UpdateBrakeButtonEnabled();
            this.UpdateBrakeButtonState();
        }

        public override void OnDeselection()
        {
            this.Params.Drives.Device.Status.TORNETORControl.ValueChanged -= this.TornetorControl_ValueChanged;
            this.Params.Drives.Plugin.Configuration.EnableOperationDesired.ValueChanged -= this.EnableOperationDesired_ValueChanged;
            this.Params.Drives.Device.Status.EnableOperation.ValueChanged -= this.EnableOperation_ValueChanged;
            this.Params.Runtime.Device.Data.BrakeActivated.ValueChanged -= this.BrakeActivated_ValueChanged;

            bool brakeActivatedDevice = this.Params.Runtime.Device.Data.BrakeActivated.Value;
            bool brakeManuallyDeactivated = this.Params.Runtime.Device.Data.BrakeManuallyDeactivated.Value;

            // Re-engages the brake when leaving the page only if the device reports it released
            // and this page released it. For example, if BrakeActivated is false and
            // BrakeManuallyDeactivated is true, EnableBrake is sent. If the brake was released
            // some other way, no command goes out.
            if (!brakeActivatedDevice && brakeManuallyDeactivated)
            {
                this.ServiceProvider.SendCommand(Commands.EnableBrake);
                this.Params.Runtime.Device.Data.BrakeManuallyDeactivated.Value = false;
            }

            // Disarms manual control so the next visit starts with the brake button disabled.
            manualBrakeControlEnabled = false;

            base.OnDeselection();
        }

        #region AutoBrakeDelay

        /// <summary>
        /// Each of these four handlers recomputes both auto-brake control states from scratch, so
        /// the order in which events arrive does not matter.
        /// </summary>
        private void AutoBrake_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void SyncUsed_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void CamActive_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void MasterType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        #endregion AutoBrakeDelay

        #region BrakeControl

        /// <summary>
        /// These three inputs feed UpdateBrakeButtonEnabled, and any of them changing can lock or
        /// unlock the brake button.
        /// </summary>
        private void TornetorControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateBrakeButtonEnabled();
        }

        private void EnableOperationDesired_ValueChanged(object sender, EventArgs e)
        {
            UpdateBrakeButtonEnabled();
        }

        private void EnableOperation_ValueChanged(object sender, EventArgs e)
        {
            UpdateBrakeButtonEnabled();
        }

        /// <summary>
        /// Only the brake state changes the button's image and label, and it also clears the
        /// manual-release flag when the brake engages.
        /// </summary>
        private void BrakeActivated_ValueChanged(object sender, EventArgs e)
        {
            UpdateBrakeButtonState();
        }


        #endregion BrakeControl

        #region Events

        private void buttonEnable_Click(object sender, EventArgs e)
        {
            // Toggles the armed state. Disarming also re-engages the brake, but only while the
            // drive is neither enabled nor asked to be enabled.
            manualBrakeControlEnabled = !manualBrakeControlEnabled;

            if (!manualBrakeControlEnabled)
            {
                bool enableOperationDesired = this.Params.Drives.Plugin.Configuration.EnableOperationDesired.Value;
                bool enableOperation = this.Params.Drives.Device.Status.EnableOperation.Value;

                if (!enableOperationDesired && !enableOperation)
                {
                    // Sent whenever disarming is allowed, whether or not the brake was released
                    // manually.
                    this.ServiceProvider.SendCommand(Commands.EnableBrake);
                    this.Params.Runtime.Device.Data.BrakeManuallyDeactivated.Value = false;
                }
            }

            // The brake button state is recomputed first so it reflects the new armed state before
            // the layout changes.
            this.UpdateBrakeButtonEnabled();
            this.UpdateWarningVisible();
            this.UpdateEnableButtonState();
        }

        private void buttonBrakeControl_Click(object sender, EventArgs e)
        {
            // The current device state picks the action. An engaged brake is released only after a
            // confirmation dialog, while a released brake is re-engaged with no prompt.
            bool brakeActivatedDevice = this.Params.Runtime.Device.Data.BrakeActivated.Value;

            if (brakeActivatedDevice)
            {
                // The dialog defaults to Button2 (Cancel), so pressing Enter keeps the brake
                // engaged.
                DialogResult result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(null, this.ServiceProvider, Translations.MessageDialogReleaseBrake.ID, Translations.MessageDialogWarningTitle.ID, MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.OK)
                {
                    this.ServiceProvider.SendCommand(Commands.DisableBrake);
                    // Records that this page released the brake, which OnDeselection uses to
                    // decide whether to re-engage it.
                    this.Params.Runtime.Device.Data.BrakeManuallyDeactivated.Value = true;
                }
            }
            else
            {
                this.ServiceProvider.SendCommand(Commands.EnableBrake);
                this.Params.Runtime.Device.Data.BrakeManuallyDeactivated.Value = false;
            }
        }

        #endregion Events

        private void UpdateControls()
        {
            // Reads the four values once and derives both control states from them.
            bool autoBrakeEnabled = this.Params.CmmpAs.Motor.Brake.AutoBrakeEnable.Value;
            bool syncUsed = this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.Value;
            bool camUsed = this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value;
            bool isMasterTypePhysical = this.Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Physical;

            // The checkbox is usable unless synchronisation is used, or a cam function runs with a
            // physical master. For example, sync off, cam on and a physical master gives !false &&
            // !(true && true) = false, so the checkbox is disabled.
            this.checkBoxAutoBrakeCheck.Enabled = !syncUsed && !(camUsed && isMasterTypePhysical);
            // The delay panel is deactivated when auto brake is off or synchronisation is used,
            // independently of whether the checkbox itself is enabled.
            this.valuePanelAutoDelay.Deactivated = !autoBrakeEnabled || syncUsed;
        }

        /// <summary>
        /// Manual brake commands are allowed only when all of these hold: manual control is armed,
        /// the tool has control of the device (TORNETORControl), and the drive is neither enabled nor
        /// asked to be enabled.
        /// </summary>
        private void UpdateBrakeButtonEnabled()
        {
            bool tornetorControl = this.Params.Drives.Device.Status.TORNETORControl.Value;
            bool enableOperationDesired = this.Params.Drives.Plugin.Configuration.EnableOperationDesired.Value;
            bool enableOperation = this.Params.Drives.Device.Status.EnableOperation.Value;

            // The tornetorControl != false test is the same as testing tornetorControl directly.
            this.buttonBrakeControl.Enabled = manualBrakeControlEnabled &&
                                              tornetorControl != false &&
                                              !enableOperationDesired &&
                                             !enableOperation;
        }

        private void UpdateBrakeButtonState()
        {
            // The image index and label follow the device state: engaged shows image 0 with the
            // Disable key, and released shows image 1 with the Enable key.
            bool brakeActivatedDevice = this.Params.Runtime.Device.Data.BrakeActivated.Value;

            if (brakeActivatedDevice)
            {
                this.buttonBrakeControl.ImageIndex = 0;
                this.buttonBrakeControl.TranslationKey = Translations.SafetyBrakeControlDisable.ID;
                // An engaged brake means no manual release is pending, so the flag is cleared to
                // keep OnDeselection from sending EnableBrake unnecessarily.
                this.Params.Runtime.Device.Data.BrakeManuallyDeactivated.Value = false;
            }
            else
            {
                this.buttonBrakeControl.ImageIndex = 1;
                this.buttonBrakeControl.TranslationKey = Translations.SafetyBrakeControlEnable.ID;
            }
        }

        private void UpdateEnableButtonState()
        {
            // The button label names the action that the next click will perform on the armed
            // state.
            if (manualBrakeControlEnabled)
            {
                this.buttonEnable.TranslationKey = Translations.SafetyBrakeControlDisableFeature.ID;
            }
            else
            {
                this.buttonEnable.TranslationKey = Translations.SafetyBrakeControlEnableFeature.ID;
            }
        }

        private void UpdateWarningVisible()
        {
            // The warning control sits at y=64 and is 56 high, ending at 120. A height of 128
            // shows it, while 64 clips it away, so the warning appears only while manual control
            // is armed.
            if (manualBrakeControlEnabled)
            {
                this.groupBoxBrakeControl.Height = 128;
            }
            else
            {
                this.groupBoxBrakeControl.Height = 64;
            }
        }

        #region Components Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal frees the designer container, which owns the group boxes and
            // the image list.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base disposal runs in both cases, after the container.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxBrakeGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelUnlockDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelLockDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxAutoBrakeGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxAutoBrakeCheck = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelAutoDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxBrakeControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonEnable = new Zallevia.EditorSDK.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.warningControl = new WarningControl();
            this.buttonBrakeControl = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxBrakeGroup.SuspendLayout();
            this.groupBoxAutoBrakeGroup.SuspendLayout();
            this.groupBoxBrakeControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBrakeGroup
            // 
            this.groupBoxBrakeGroup.ComponentsEnabled = true;
            this.groupBoxBrakeGroup.Controls.Add(this.valuePanelUnlockDelay);
            this.groupBoxBrakeGroup.Controls.Add(this.valuePanelLockDelay);
            this.groupBoxBrakeGroup.Location = new System.Drawing.Point(8, 40);
            this.groupBoxBrakeGroup.Name = "groupBoxBrakeGroup";
            this.groupBoxBrakeGroup.Size = new System.Drawing.Size(392, 80);
            this.groupBoxBrakeGroup.TabIndex = 1;
            this.groupBoxBrakeGroup.TabStop = false;
            this.groupBoxBrakeGroup.Text = "groupBoxBrakeGroup";
            this.groupBoxBrakeGroup.TranslationKey = null;
            // 
            // valuePanelUnlockDelay
            // 
            this.valuePanelUnlockDelay.AutoHeight = true;
            this.valuePanelUnlockDelay.Command = null;
            this.valuePanelUnlockDelay.LabelText = "valuePanelUnlockDelay";
            this.valuePanelUnlockDelay.LabelWidth = 144;
            this.valuePanelUnlockDelay.LinkedVar = null;
            this.valuePanelUnlockDelay.Location = new System.Drawing.Point(8, 48);
            this.valuePanelUnlockDelay.MaxValue = 0;
            this.valuePanelUnlockDelay.MinValue = 0;
            this.valuePanelUnlockDelay.Name = "valuePanelUnlockDelay";
            this.valuePanelUnlockDelay.Size = new System.Drawing.Size(264, 20);
            this.valuePanelUnlockDelay.TabIndex = 1;
            this.valuePanelUnlockDelay.UnitWidth = 56;
            this.valuePanelUnlockDelay.ValueMaxLength = 30;
            this.valuePanelUnlockDelay.ValueText = "";
            // 
            // valuePanelLockDelay
            // 
            this.valuePanelLockDelay.AutoHeight = true;
            this.valuePanelLockDelay.Command = null;
            this.valuePanelLockDelay.LabelText = "valuePanelLockDelay";
            this.valuePanelLockDelay.LabelWidth = 144;
            this.valuePanelLockDelay.LinkedVar = null;
            this.valuePanelLockDelay.Location = new System.Drawing.Point(8, 24);
            this.valuePanelLockDelay.MaxValue = 0;
            this.valuePanelLockDelay.MinValue = 0;
            this.valuePanelLockDelay.Name = "valuePanelLockDelay";
            this.valuePanelLockDelay.Size = new System.Drawing.Size(264, 20);
            this.valuePanelLockDelay.TabIndex = 0;
            this.valuePanelLockDelay.UnitWidth = 56;
            this.valuePanelLockDelay.ValueMaxLength = 30;
            this.valuePanelLockDelay.ValueText = "";
            // 
            // valuePanelMotorName
            // 
            this.valuePanelMotorName.Command = null;
            this.valuePanelMotorName.Editable = false;
            this.valuePanelMotorName.LabelText = "valuePanelMotorName";
            this.valuePanelMotorName.LabelWidth = 144;
            this.valuePanelMotorName.LinkedVar = null;
            this.valuePanelMotorName.Location = new System.Drawing.Point(16, 16);
            this.valuePanelMotorName.MaxValue = 0;
            this.valuePanelMotorName.MinValue = 0;
            this.valuePanelMotorName.Name = "valuePanelMotorName";
            this.valuePanelMotorName.ShowUnit = false;
            this.valuePanelMotorName.Size = new System.Drawing.Size(384, 24);
            this.valuePanelMotorName.TabIndex = 0;
            this.valuePanelMotorName.TabStop = false;
            this.valuePanelMotorName.UnitWidth = 40;
            this.valuePanelMotorName.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelMotorName.ValueText = "";
            this.valuePanelMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelMotorName.ValueTranslate = false;
            // 
            // groupBoxAutoBrakeGroup
            // 
            this.groupBoxAutoBrakeGroup.ComponentsEnabled = true;
            this.groupBoxAutoBrakeGroup.Controls.Add(this.checkBoxAutoBrakeCheck);
            this.groupBoxAutoBrakeGroup.Controls.Add(this.valuePanelAutoDelay);
            this.groupBoxAutoBrakeGroup.Location = new System.Drawing.Point(8, 128);
            this.groupBoxAutoBrakeGroup.Name = "groupBoxAutoBrakeGroup";
            this.groupBoxAutoBrakeGroup.Size = new System.Drawing.Size(392, 80);
            this.groupBoxAutoBrakeGroup.TabIndex = 2;
            this.groupBoxAutoBrakeGroup.TabStop = false;
            this.groupBoxAutoBrakeGroup.Text = "groupBoxAutoBrakeGroup";
            this.groupBoxAutoBrakeGroup.TranslationKey = null;
            // 
            // checkBoxAutoBrakeCheck
            // 
            this.checkBoxAutoBrakeCheck.CheckedVarLink = null;
            this.checkBoxAutoBrakeCheck.Location = new System.Drawing.Point(8, 24);
            this.checkBoxAutoBrakeCheck.Name = "checkBoxAutoBrakeCheck";
            this.checkBoxAutoBrakeCheck.Size = new System.Drawing.Size(264, 24);
            this.checkBoxAutoBrakeCheck.TabIndex = 0;
            this.checkBoxAutoBrakeCheck.Text = "checkBoxAutoBrakeCheck";
            // 
            // valuePanelAutoDelay
            // 
            this.valuePanelAutoDelay.AutoHeight = true;
            this.valuePanelAutoDelay.Command = null;
            this.valuePanelAutoDelay.LabelText = "valuePanelAutoDelay";
            this.valuePanelAutoDelay.LabelWidth = 144;
            this.valuePanelAutoDelay.LinkedVar = null;
            this.valuePanelAutoDelay.Location = new System.Drawing.Point(8, 48);
            this.valuePanelAutoDelay.MaxValue = 0;
            this.valuePanelAutoDelay.MinValue = 0;
            this.valuePanelAutoDelay.Name = "valuePanelAutoDelay";
            this.valuePanelAutoDelay.Size = new System.Drawing.Size(264, 20);
            this.valuePanelAutoDelay.TabIndex = 1;
            this.valuePanelAutoDelay.UnitWidth = 56;
            this.valuePanelAutoDelay.ValueMaxLength = 30;
            this.valuePanelAutoDelay.ValueText = "";
            // 
            // groupBoxBrakeControl
            // 
            this.groupBoxBrakeControl.ComponentsEnabled = true;
            this.groupBoxBrakeControl.Controls.Add(this.buttonEnable);
            this.groupBoxBrakeControl.Controls.Add(this.warningControl);
            this.groupBoxBrakeControl.Controls.Add(this.buttonBrakeControl);
            this.groupBoxBrakeControl.Location = new System.Drawing.Point(8, 216);
            this.groupBoxBrakeControl.Name = "groupBoxBrakeControl";
            this.groupBoxBrakeControl.Size = new System.Drawing.Size(392, 128);
            this.groupBoxBrakeControl.TabIndex = 3;
            this.groupBoxBrakeControl.TabStop = false;
            this.groupBoxBrakeControl.Text = "groupBoxBrakeControl";
            this.groupBoxBrakeControl.TranslationKey = null;
            // 
            // buttonEnable
            // 
            this.buttonEnable.Command = null;
            this.buttonEnable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEnable.ImageList = this.imageList;
            this.buttonEnable.Location = new System.Drawing.Point(8, 20);
            this.buttonEnable.MouseDownCommand = null;
            this.buttonEnable.MouseUpCommand = null;
            this.buttonEnable.Name = "buttonEnable";
            this.buttonEnable.Size = new System.Drawing.Size(164, 35);
            this.buttonEnable.TabIndex = 6;
            this.buttonEnable.Text = "buttonEnable";
            this.buttonEnable.Click += new System.EventHandler(this.buttonEnable_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList.TransparentColor = System.Drawing.Color.Lime;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.DangerousNameTranslationKey = null;
            this.warningControl.Location = new System.Drawing.Point(8, 64);
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(376, 56);
            this.warningControl.TabIndex = 5;
            this.warningControl.WarningMode = WarningControl.WarningModeType.Warning;
            // 
            // buttonBrakeControl
            // 
            this.buttonBrakeControl.Command = null;
            this.buttonBrakeControl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBrakeControl.ImageList = this.imageList;
            this.buttonBrakeControl.Location = new System.Drawing.Point(220, 20);
            this.buttonBrakeControl.MouseDownCommand = null;
            this.buttonBrakeControl.MouseUpCommand = null;
            this.buttonBrakeControl.Name = "buttonBrakeControl";
            this.buttonBrakeControl.Size = new System.Drawing.Size(164, 35);
            this.buttonBrakeControl.TabIndex = 4;
            this.buttonBrakeControl.Text = "buttonBrakeControl";
            this.buttonBrakeControl.Click += new System.EventHandler(this.buttonBrakeControl_Click);
            // 
            // BrakePanel
            // 
            this.Controls.Add(this.groupBoxBrakeControl);
            this.Controls.Add(this.groupBoxAutoBrakeGroup);
            this.Controls.Add(this.valuePanelMotorName);
            this.Controls.Add(this.groupBoxBrakeGroup);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "BrakePanel";
            this.Size = new System.Drawing.Size(1115, 583);
            this.groupBoxBrakeGroup.ResumeLayout(false);
            this.groupBoxAutoBrakeGroup.ResumeLayout(false);
            this.groupBoxBrakeControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
