/*
 * Shows and edits one axis's limit and stop-deceleration settings, binding each field to a
 * parameter variable under LimitSettings. InitSP wires the bindings, unit types and velocity and
 * acceleration ranges, then registers a command handler that CleanupSP removes again. The
 * CommunicationAdapter property lists the fields to synchronise through the axis's upload and
 * download methods for limit settings. An expert-mode flag in the parameters, toggled by the edit
 * button, decides whether values are editable and whether the default button and warning are
 * shown.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Axis
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SafetyPanel : AxisPage
    {
        private Zallevia.EditorSDK.Forms.Button buttonDefault;
        private Zallevia.EditorSDK.Forms.Button buttonEdit;
        private IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxGeneralGroup;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxQuickStopGroup;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAxisName;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDeceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelLimitAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelLimitSwitch;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelLimitVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMaxStopDelay;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelStopInputSignal;
        /// <summary>
        /// Visible only while expert mode is on, as set in UpdateControls.
        /// </summary>
        private MessageUserControl warningControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSwitchTypes;
        /// <summary>
        /// Bound to the limit switch type; its enabled state follows the device offline status
        /// variable instead of expert mode.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel radioPanelLimitSwitch;

        /// <summary>
        /// Builds the controls only; translation keys, help bookmarks and the base configuration
        /// are set only by the other constructor.
        /// </summary>
        public SafetyPanel()
        {
            InitializeComponent();
        }

        public SafetyPanel(AxisPageConfiguration configuration) : base(configuration)
        {
            InitializeComponent();
            // SetTranslationKeys must run before SetBookmarks, because most bookmarks copy the
            // label translation keys and would otherwise copy keys not yet assigned.
            this.SetTranslationKeys();
            this.SetBookmarks();
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new adapter and unit list are built on every read of the property.
                ArrayList synchronisationUnits = new ArrayList();
                // The radio panel is not a value panel, so its unit is built from its label key
                // and the switch type variable's full name.
                synchronisationUnits.Add(new SynchronisationUnit(this.radioPanelLimitSwitch.LabelTranslationKey, Params.Cmmx.Axis.LimitSettings.SwitchType.FullName, null));
                synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelLimitVelocity));
                synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelLimitAcceleration));
                synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelStopInputSignal));
                synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelLimitSwitch));
                synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelDeceleration));
                synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelMaxStopDelay));
                // ToArray with the element type turns the untyped ArrayList into the
                // SynchronisationUnit array the adapter takes; method names are looked up per axis
                // index.
                return new AxisCommunicationAdapter(this.AxisIndex, Translations.TreeViewApplicationData.ID, new string[] { CommunicationMethodsManager.GetMethodUploadPageLimitSettings(this.AxisIndex) }, new string[] { CommunicationMethodsManager.GetMethodDownloadPageLimitSettings(this.AxisIndex) }, (SynchronisationUnit[]) synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        public override bool IsValid()
        {
            // Validity comes from the limit settings variable as a whole, not from the individual
            // controls.
            return Params.Cmmx.Axis.LimitSettings.GetVar().Valid;
        }

        protected override void InitSP()
        {
            base.InitSP();
            this.radioPanelLimitSwitch.ValueVarLink = Params.Cmmx.Axis.LimitSettings.SwitchType;
            // Casting Params to IDrivesVarsT gives access to the device status, so switch type can
            // change only while that offline variable allows it.
            this.radioPanelLimitSwitch.EnabledVarLink = ((IDrivesVarsT) Params).Drives.Device.Status.Offline;
            this.valuePanelLimitAcceleration.ValueVarLink = Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Acceleration;
            this.valuePanelLimitVelocity.ValueVarLink = Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity;
            this.valuePanelStopInputSignal.ValueVarLink = Params.Cmmx.Axis.LimitSettings.StopDecelerations.StopInputSignal;
            this.valuePanelLimitSwitch.ValueVarLink = Params.Cmmx.Axis.LimitSettings.StopDecelerations.LimitSwitch;
            this.valuePanelDeceleration.ValueVarLink = Params.Cmmx.Axis.LimitSettings.StopDecelerations.QuickStop;
            this.valuePanelAxisName.ValueVarLink = Params.Cmmx.Axis.Configuration.Axis.Description;
            this.valuePanelMaxStopDelay.ValueVarLink = Params.Cmmx.Axis.LimitSettings.StopDecelerations.MaxStopDelay;
            this.valuePanelLimitAcceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(this.AxisIndex);
            this.valuePanelLimitVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(this.AxisIndex);
            this.valuePanelStopInputSignal.UnitType = UnitTypeManager.GetAccelerationUnitType(this.AxisIndex);
            this.valuePanelLimitSwitch.UnitType = UnitTypeManager.GetAccelerationUnitType(this.AxisIndex);
            this.valuePanelDeceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(this.AxisIndex);
            // The stop delay uses a fixed time unit, while the other unit types depend on the axis
            // index.
            this.valuePanelMaxStopDelay.UnitType = "Time";
            // Ranges are linked after the unit types are set, and UpdateControls then applies the
            // current expert-mode flag to the freshly bound panels.
            this.LinkRangedUnits();
            this.UpdateControls();
            // CleanupSP unregisters this with a delegate to the same method under the same command
            // name.
            this.ServiceProvider.RegCommandHandler("RelinkRangedUnits", new CommandEventHandler(this.RelinkRangedUnits));
        }

        protected override void CleanupSP()
        {
            // Removed before base cleanup, while the service provider is still in use by this
            // page.
            this.ServiceProvider.UnregCommandHandler("RelinkRangedUnits", new CommandEventHandler(this.RelinkRangedUnits));
            base.CleanupSP();
        }

        protected void SetTranslationKeys()
        {
            this.groupBoxSwitchTypes.TranslationKey = Translations.SafetySwitchTypes.ID;
            this.radioPanelLimitSwitch.LabelTranslationKey = Translations.SafetyLimitSwitchType.ID;
            this.groupBoxGeneralGroup.TranslationKey = Translations.SafetyGeneralGroup.ID;
            this.valuePanelLimitAcceleration.LabelTranslationKey = Translations.SafetyAcceleration.ID;
            this.valuePanelLimitVelocity.LabelTranslationKey = Translations.SafetySpeed.ID;
            this.groupBoxQuickStopGroup.TranslationKey = Translations.SafetyQuickStopGroup.ID;
            this.valuePanelStopInputSignal.LabelTranslationKey = Translations.SafetyStopInputSignal.ID;
            this.valuePanelLimitSwitch.LabelTranslationKey = Translations.SafetyLimitSwitch.ID;
            this.valuePanelDeceleration.LabelTranslationKey = Translations.SafetyDeceleration.ID;
            this.valuePanelAxisName.LabelTranslationKey = Translations.AxisAxisSelector.ID;
            this.buttonDefault.TranslationKey = Translations.DefaultValues.ID;
            this.warningControl.MessageTranslationKey = Translations.WarningTextDangerousModificationAxisParameter.ID;
            this.valuePanelMaxStopDelay.LabelTranslationKey = Translations.SafetyMaxStopDelay.ID;
        }

        protected void SetBookmarks()
        {
            // GetType returns the runtime type, so a derived page would name its own help file.
            base.HelpInfo.HelpFile = base.GetType().Name;
            // Both radio buttons share one bookmark.
            this.radioPanelLimitSwitch.RadioButton1Bookmark = "LimitSwitchType";
            this.radioPanelLimitSwitch.RadioButton2Bookmark = "LimitSwitchType";
            // Bookmarks reuse label translation keys, which is why SetTranslationKeys has to run
            // first.
            this.valuePanelLimitAcceleration.HelpInfo.Bookmark = this.valuePanelLimitAcceleration.LabelTranslationKey;
            this.valuePanelLimitVelocity.HelpInfo.Bookmark = this.valuePanelLimitVelocity.LabelTranslationKey;
            this.valuePanelStopInputSignal.HelpInfo.Bookmark = this.valuePanelStopInputSignal.LabelTranslationKey;
            this.valuePanelLimitSwitch.HelpInfo.Bookmark = this.valuePanelLimitSwitch.LabelTranslationKey;
            this.valuePanelDeceleration.HelpInfo.Bookmark = this.valuePanelDeceleration.LabelTranslationKey;
            this.valuePanelAxisName.HelpInfo.Bookmark = this.valuePanelAxisName.LabelTranslationKey;
            this.valuePanelMaxStopDelay.HelpInfo.Bookmark = this.valuePanelMaxStopDelay.LabelTranslationKey;
            this.buttonDefault.HelpInfo.Bookmark = this.buttonDefault.TranslationKey;
            this.buttonEdit.HelpInfo.Bookmark = "Edit";
        }

        /// <summary>
        /// Drops both panels back to plain read-write and clears their range variable names before
        /// linking again, so the range binding is set afresh rather than assigned the same values.
        /// </summary>
        private void RelinkRangedUnits(string command, CommandEventArgs e)
        {
            this.valuePanelLimitVelocity.DisplayMode = DisplayMode.ReadWrite;
            this.valuePanelLimitVelocity.MinValueVar = null;
            this.valuePanelLimitVelocity.MaxValueVar = null;
            this.valuePanelLimitAcceleration.DisplayMode = DisplayMode.ReadWrite;
            this.valuePanelLimitAcceleration.MinValueVar = null;
            this.valuePanelLimitAcceleration.MaxValueVar = null;
            this.LinkRangedUnits();
        }

        private void LinkRangedUnits()
        {
            // Ranged mode bounds velocity and acceleration by the application limit variables,
            // passed by full name.
            this.valuePanelLimitVelocity.DisplayMode = DisplayMode.RangedReadWrite;
            this.valuePanelLimitVelocity.MinValueVar = Params.Cmmx.Axis.Limits.Application.Velocity.Minimum.FullName;
            this.valuePanelLimitVelocity.MaxValueVar = Params.Cmmx.Axis.Limits.Application.Velocity.Maximum.FullName;
            this.valuePanelLimitAcceleration.DisplayMode = DisplayMode.RangedReadWrite;
            this.valuePanelLimitAcceleration.MinValueVar = Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum.FullName;
            this.valuePanelLimitAcceleration.MaxValueVar = Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.FullName;
        }

        private void BtnEditClick(object sender, EventArgs e)
        {
            // Reads the stored flag and writes its inverse; for example false becomes true, after
            // which UpdateControls makes the six value panels editable, shows the default button
            // and warning, and relabels this button to disable editing.
            bool isExpertMode = Convert.ToBoolean(Params.Cmmx.Axis.LimitSettings.ExpertMode.Value);
            Params.Cmmx.Axis.LimitSettings.ExpertMode.Value = !isExpertMode;
            this.UpdateControls();
        }

        private void ButtonDefaultClick(object sender, EventArgs e)
        {
            // Only sends a reset command carrying the axis index; the reset itself is done by
            // whatever handles that command.
            this.ServiceProvider.SendCommand("ResetAxisLimitData", new AxisCommandEventArgs(this.AxisIndex));
        }

        /// <summary>
        /// The axis name panel and switch type radio panel are not touched here: the name is made
        /// non-editable in InitializeComponent and the radio panel follows the offline status.
        /// </summary>
        private void UpdateControls()
        {
            bool isExpertMode = Convert.ToBoolean(Params.Cmmx.Axis.LimitSettings.ExpertMode.Value);
            this.valuePanelLimitAcceleration.Editable = isExpertMode;
            this.valuePanelLimitVelocity.Editable = isExpertMode;
            this.valuePanelStopInputSignal.Editable = isExpertMode;
            this.valuePanelLimitSwitch.Editable = isExpertMode;
            this.valuePanelDeceleration.Editable = isExpertMode;
            this.valuePanelMaxStopDelay.Editable = isExpertMode;
            this.buttonDefault.Visible = isExpertMode;
            this.warningControl.Visible = isExpertMode;
            this.buttonEdit.TranslationKey = isExpertMode ? Translations.DisableEditing.ID : Translations.EnableEditing.ID;
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the three group boxes created with it, so disposing it disposes
            // them.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls in pixels, with many sizes written in hex; the placeholder texts
        /// are replaced at runtime through the translation keys, which only the configuration
        /// constructor sets.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxGeneralGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelLimitVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelLimitAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxQuickStopGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelMaxStopDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelStopInputSignal = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelLimitSwitch = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAxisName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
            this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl();
            this.groupBoxSwitchTypes = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioPanelLimitSwitch = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel();
            this.groupBoxGeneralGroup.SuspendLayout();
            this.groupBoxQuickStopGroup.SuspendLayout();
            this.groupBoxSwitchTypes.SuspendLayout();
            base.SuspendLayout();
            this.groupBoxGeneralGroup.ComponentsEnabled = true;
            this.groupBoxGeneralGroup.Controls.Add(this.valuePanelLimitVelocity);
            this.groupBoxGeneralGroup.Controls.Add(this.valuePanelLimitAcceleration);
            this.groupBoxGeneralGroup.Location = new System.Drawing.Point(8, 0x5f);
            this.groupBoxGeneralGroup.Name = "groupBoxGeneralGroup";
            this.groupBoxGeneralGroup.Size = new System.Drawing.Size(0x1c0, 80);
            this.groupBoxGeneralGroup.TabIndex = 20;
            this.groupBoxGeneralGroup.TabStop = false;
            this.groupBoxGeneralGroup.Text = "groupBoxGeneralGroup";
            this.groupBoxGeneralGroup.TranslationKey = null;
            this.valuePanelLimitVelocity.AutoHeight = true;
            this.valuePanelLimitVelocity.Command = null;
            this.valuePanelLimitVelocity.DisplayFormat.ReadOnly = false;
            this.valuePanelLimitVelocity.EditFormat.ReadOnly = false;
            this.valuePanelLimitVelocity.LabelText = "valuePanelLimitVelocity";
            this.valuePanelLimitVelocity.LabelWidth = 0x90;
            this.valuePanelLimitVelocity.LinkedVar = null;
            this.valuePanelLimitVelocity.Location = new System.Drawing.Point(8, 0x18);
            this.valuePanelLimitVelocity.MaxValue = 0.0;
            this.valuePanelLimitVelocity.MinValue = 0.0;
            this.valuePanelLimitVelocity.Name = "valuePanelLimitVelocity";
            this.valuePanelLimitVelocity.Size = new System.Drawing.Size(420, 20);
            this.valuePanelLimitVelocity.TabIndex = 0;
            this.valuePanelLimitVelocity.UnitWidth = 0xc4;
            this.valuePanelLimitVelocity.ValueText = "";
            this.valuePanelLimitAcceleration.AutoHeight = true;
            this.valuePanelLimitAcceleration.Command = null;
            this.valuePanelLimitAcceleration.DisplayFormat.ReadOnly = false;
            this.valuePanelLimitAcceleration.EditFormat.ReadOnly = false;
            this.valuePanelLimitAcceleration.LabelText = "valuePanelLimitAcceleration";
            this.valuePanelLimitAcceleration.LabelWidth = 0x90;
            this.valuePanelLimitAcceleration.LinkedVar = null;
            this.valuePanelLimitAcceleration.Location = new System.Drawing.Point(8, 0x30);
            this.valuePanelLimitAcceleration.MaxValue = 0.0;
            this.valuePanelLimitAcceleration.MinValue = 0.0;
            this.valuePanelLimitAcceleration.Name = "valuePanelLimitAcceleration";
            this.valuePanelLimitAcceleration.Size = new System.Drawing.Size(420, 20);
            this.valuePanelLimitAcceleration.TabIndex = 1;
            this.valuePanelLimitAcceleration.UnitWidth = 0xc4;
            this.valuePanelLimitAcceleration.ValueText = "";
            this.groupBoxQuickStopGroup.ComponentsEnabled = true;
            this.groupBoxQuickStopGroup.Controls.Add(this.valuePanelMaxStopDelay);
            this.groupBoxQuickStopGroup.Controls.Add(this.valuePanelStopInputSignal);
            this.groupBoxQuickStopGroup.Controls.Add(this.valuePanelLimitSwitch);
            this.groupBoxQuickStopGroup.Controls.Add(this.valuePanelDeceleration);
            this.groupBoxQuickStopGroup.Location = new System.Drawing.Point(8, 0xb7);
            this.groupBoxQuickStopGroup.Name = "groupBoxQuickStopGroup";
            this.groupBoxQuickStopGroup.Size = new System.Drawing.Size(0x1c0, 0x80);
            this.groupBoxQuickStopGroup.TabIndex = 30;
            this.groupBoxQuickStopGroup.TabStop = false;
            this.groupBoxQuickStopGroup.Text = "groupBoxQuickStopGroup";
            this.groupBoxQuickStopGroup.TranslationKey = null;
            this.valuePanelMaxStopDelay.AutoHeight = true;
            this.valuePanelMaxStopDelay.Command = null;
            this.valuePanelMaxStopDelay.DisplayFormat.ReadOnly = false;
            this.valuePanelMaxStopDelay.EditFormat.ReadOnly = false;
            this.valuePanelMaxStopDelay.LabelText = "valuePanelMaxStopDelay";
            this.valuePanelMaxStopDelay.LabelWidth = 0x90;
            this.valuePanelMaxStopDelay.LinkedVar = null;
            this.valuePanelMaxStopDelay.Location = new System.Drawing.Point(8, 0x30);
            this.valuePanelMaxStopDelay.MaxValue = 0.0;
            this.valuePanelMaxStopDelay.MinValue = 0.0;
            this.valuePanelMaxStopDelay.Name = "valuePanelMaxStopDelay";
            this.valuePanelMaxStopDelay.Size = new System.Drawing.Size(280, 20);
            this.valuePanelMaxStopDelay.TabIndex = 1;
            this.valuePanelMaxStopDelay.UnitWidth = 0x38;
            this.valuePanelMaxStopDelay.ValueText = "";
            this.valuePanelStopInputSignal.AutoHeight = true;
            this.valuePanelStopInputSignal.Command = null;
            this.valuePanelStopInputSignal.DisplayFormat.ReadOnly = false;
            this.valuePanelStopInputSignal.EditFormat.ReadOnly = false;
            this.valuePanelStopInputSignal.LabelText = "valuePanelStopInputSignal";
            this.valuePanelStopInputSignal.LabelWidth = 0x90;
            this.valuePanelStopInputSignal.LinkedVar = null;
            this.valuePanelStopInputSignal.Location = new System.Drawing.Point(8, 0x48);
            this.valuePanelStopInputSignal.MaxValue = 0.0;
            this.valuePanelStopInputSignal.MinValue = 0.0;
            this.valuePanelStopInputSignal.Name = "valuePanelStopInputSignal";
            this.valuePanelStopInputSignal.Size = new System.Drawing.Size(280, 20);
            this.valuePanelStopInputSignal.TabIndex = 2;
            this.valuePanelStopInputSignal.UnitWidth = 0x38;
            this.valuePanelStopInputSignal.ValueText = "";
            this.valuePanelLimitSwitch.AutoHeight = true;
            this.valuePanelLimitSwitch.Command = null;
            this.valuePanelLimitSwitch.DisplayFormat.ReadOnly = false;
            this.valuePanelLimitSwitch.EditFormat.ReadOnly = false;
            this.valuePanelLimitSwitch.LabelText = "valuePanelLimitSwitch";
            this.valuePanelLimitSwitch.LabelWidth = 0x90;
            this.valuePanelLimitSwitch.LinkedVar = null;
            this.valuePanelLimitSwitch.Location = new System.Drawing.Point(8, 0x60);
            this.valuePanelLimitSwitch.MaxValue = 0.0;
            this.valuePanelLimitSwitch.MinValue = 0.0;
            this.valuePanelLimitSwitch.Name = "valuePanelLimitSwitch";
            this.valuePanelLimitSwitch.Size = new System.Drawing.Size(280, 20);
            this.valuePanelLimitSwitch.TabIndex = 3;
            this.valuePanelLimitSwitch.UnitWidth = 0x38;
            this.valuePanelLimitSwitch.ValueText = "";
            this.valuePanelDeceleration.AutoHeight = true;
            this.valuePanelDeceleration.Command = null;
            this.valuePanelDeceleration.DisplayFormat.ReadOnly = false;
            this.valuePanelDeceleration.EditFormat.ReadOnly = false;
            this.valuePanelDeceleration.LabelText = "valuePanelDeceleration";
            this.valuePanelDeceleration.LabelWidth = 0x90;
            this.valuePanelDeceleration.LinkedVar = null;
            this.valuePanelDeceleration.Location = new System.Drawing.Point(8, 0x18);
            this.valuePanelDeceleration.MaxValue = 0.0;
            this.valuePanelDeceleration.MinValue = 0.0;
            this.valuePanelDeceleration.Name = "valuePanelDeceleration";
            this.valuePanelDeceleration.Size = new System.Drawing.Size(280, 20);
            this.valuePanelDeceleration.TabIndex = 0;
            this.valuePanelDeceleration.UnitWidth = 0x38;
            this.valuePanelDeceleration.ValueText = "";
            this.valuePanelAxisName.Command = null;
            this.valuePanelAxisName.DisplayFormat.ReadOnly = false;
            this.valuePanelAxisName.Editable = false;
            this.valuePanelAxisName.EditFormat.ReadOnly = false;
            this.valuePanelAxisName.LabelText = "valuePanelAxisName";
            this.valuePanelAxisName.LabelWidth = 0x90;
            this.valuePanelAxisName.LinkedVar = null;
            this.valuePanelAxisName.Location = new System.Drawing.Point(0x10, 8);
            this.valuePanelAxisName.MaxValue = 0.0;
            this.valuePanelAxisName.MinValue = 0.0;
            this.valuePanelAxisName.Name = "valuePanelAxisName";
            this.valuePanelAxisName.ShowUnit = false;
            this.valuePanelAxisName.Size = new System.Drawing.Size(440, 0x18);
            this.valuePanelAxisName.TabIndex = 10;
            this.valuePanelAxisName.TabStop = false;
            this.valuePanelAxisName.UnitTranslate = false;
            this.valuePanelAxisName.UnitWidth = 40;
            this.valuePanelAxisName.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelAxisName.ValueText = "";
            this.valuePanelAxisName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelAxisName.ValueTranslate = false;
            this.buttonDefault.Command = null;
            this.buttonDefault.Location = new System.Drawing.Point(0x11e, 0x13f);
            this.buttonDefault.MouseDownCommand = null;
            this.buttonDefault.MouseUpCommand = null;
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(170, 0x1b);
            this.buttonDefault.TabIndex = 0x21;
            this.buttonDefault.Text = "buttonDefault";
            this.buttonDefault.Click += new System.EventHandler(this.ButtonDefaultClick);
            this.buttonEdit.Command = null;
            this.buttonEdit.Location = new System.Drawing.Point(8, 0x13f);
            this.buttonEdit.MouseDownCommand = null;
            this.buttonEdit.MouseUpCommand = null;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(170, 0x1b);
            this.buttonEdit.TabIndex = 0x20;
            this.buttonEdit.Text = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.BtnEditClick);
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(8, 0x160);
            this.warningControl.MessageText = "Never change a running system";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(0x1c0, 0x38);
            this.warningControl.TabIndex = 0x22;
            this.warningControl.Translate = true;
            this.groupBoxSwitchTypes.ComponentsEnabled = true;
            this.groupBoxSwitchTypes.Controls.Add(this.radioPanelLimitSwitch);
            this.groupBoxSwitchTypes.Location = new System.Drawing.Point(8, 0x26);
            this.groupBoxSwitchTypes.Name = "groupBoxSwitchTypes";
            this.groupBoxSwitchTypes.Size = new System.Drawing.Size(0x1c0, 0x33);
            this.groupBoxSwitchTypes.TabIndex = 0x23;
            this.groupBoxSwitchTypes.TabStop = false;
            this.groupBoxSwitchTypes.Text = "Schaltertypen";
            this.groupBoxSwitchTypes.TranslationKey = null;
            this.radioPanelLimitSwitch.Command = null;
            this.radioPanelLimitSwitch.EnumBinding = true;
            this.radioPanelLimitSwitch.HideSelection = false;
            this.radioPanelLimitSwitch.LabelText = "Endschaltertyp:";
            this.radioPanelLimitSwitch.LabelWidth = 0x90;
            this.radioPanelLimitSwitch.LinkedVar = null;
            this.radioPanelLimitSwitch.Location = new System.Drawing.Point(8, 0x13);
            this.radioPanelLimitSwitch.Margin = new System.Windows.Forms.Padding(4);
            this.radioPanelLimitSwitch.MinimumSize = new System.Drawing.Size(0, 0x18);
            this.radioPanelLimitSwitch.Name = "radioPanelLimitSwitch";
            this.radioPanelLimitSwitch.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.radioPanelLimitSwitch.RadioButton1Text = "NC - Öffner";
            this.radioPanelLimitSwitch.RadioButton1Width = 0x90;
            this.radioPanelLimitSwitch.RadioButton2Text = "NO - Schließer";
            this.radioPanelLimitSwitch.RadioButton2Width = 0x90;
            this.radioPanelLimitSwitch.Size = new System.Drawing.Size(0x1b2, 0x18);
            this.radioPanelLimitSwitch.TabIndex = 0;
            base.Controls.Add(this.groupBoxSwitchTypes);
            base.Controls.Add(this.buttonDefault);
            base.Controls.Add(this.buttonEdit);
            base.Controls.Add(this.warningControl);
            base.Controls.Add(this.groupBoxGeneralGroup);
            base.Controls.Add(this.groupBoxQuickStopGroup);
            base.Controls.Add(this.valuePanelAxisName);
            base.HelpInfo.Bookmark = "";
            base.HelpInfo.HelpFile = null;
            base.Name = "SafetyPanel";
            base.Size = new System.Drawing.Size(0x599, 740);
            this.groupBoxGeneralGroup.ResumeLayout(false);
            this.groupBoxQuickStopGroup.ResumeLayout(false);
            this.groupBoxSwitchTypes.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
