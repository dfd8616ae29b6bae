/*
 * A modal dialog that edits the default values for position table entries through a temporary copy
 * of the defaults. InitSP copies Params.Runtime.Plugin.Defaults.Current into Temporary, and the
 * constructor binds each of the nine ValuePanels by variable name to one Temporary field. OK
 * copies Temporary back into Current only when Temporary reports Valid. Cancel just closes.
 * Temporary.DefaultMask holds one bit per field: changing a panel clears that field's bit, and
 * UpdateControl draws panels whose bit is still set in italics.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Config;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary>
    /// Summary description for <see cref="PositionListEntryDefaultsDialog"/>.
    /// </summary>
    public class PositionListEntryDefaultsDialog : CmmpAsDialog
    {
        /// <summary>
        /// Each ValuePanel is bound in the constructor to one Temporary field and is paired in
        /// UpdateControls and its ValueChanged handler with one DefaultMaskEnum bit.
        /// </summary>
        private ValuePanel valuePanelAcceleration;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private ValuePanel valuePanelDeceleration;
        private ValuePanel valuePanelEndVelocity;
        private Zallevia.EditorSDK.Forms.Button buttonFactorydefaults;
        private Zallevia.EditorSDK.Forms.Button buttonOk;
        private ValuePanel valuePanelRemDist;
        private ValuePanel valuePanelSmoothing;
        private ValuePanel valuePanelStartDelay;
        private ValuePanel valuePanelTorqueFF;
        private ValuePanel valuePanelTorqueLim;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;
        private ValuePanel valuePanelVelocity;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="provider">
        /// <see cref="Zallevia.EditorSDK.EditorServiceProvider"/>
        /// </param>
        public PositionListEntryDefaultsDialog (Zallevia.EditorSDK.IEditorServiceProvider provider)
        {
            // The check runs before InitializeComponent, so a null provider throws before any
            // control is created.
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            // This must come first because every following line sets properties on controls that
            // InitializeComponent creates; moving it down would throw NullReferenceException.
            InitializeComponent();

            // The OK, Factory defaults and Help handlers and InitSP all use ServiceProvider, so it
            // is set before the dialog is shown.
            ServiceProvider = provider;

            // Translation keys replace the placeholder LabelText and Text values that
            // InitializeComponent assigns from the control names.
            valuePanelAcceleration.LabelTranslationKey = Translations.PositionDialogAcceleration.ID;
            buttonCancel.TranslationKey = Translations.PositionDetailsCancel.ID;
            buttonHelp.TranslationKey = Translations.PositionDetailsHelp.ID;
            valuePanelDeceleration.LabelTranslationKey = Translations.PositionDialogDeceleration.ID;
            valuePanelEndVelocity.LabelTranslationKey = Translations.PositionDialogEndVelocity.ID;
            buttonFactorydefaults.TranslationKey = Translations.DefaultsDialogDefaults.ID;
            buttonOk.TranslationKey = Translations.PositionDetailsOkay.ID;
            valuePanelRemDist.LabelTranslationKey = Translations.PositionDialogRemainingDistance.ID;
            valuePanelSmoothing.LabelTranslationKey = Translations.PositionDialogSmoothing.ID;
            valuePanelStartDelay.LabelTranslationKey = Translations.PositionDialogStartDelay.ID;
            valuePanelTorqueFF.LabelTranslationKey = Translations.PositionDialogTorqueFeedForward.ID;
            valuePanelTorqueLim.LabelTranslationKey = Translations.PositionDialogTorqueLimitation.ID;
            valuePanelVelocity.LabelTranslationKey = Translations.PositionDialogVelocity.ID;

            // Panels bind to Temporary and not to Current, so edits stay in the scratch copy until
            // OK commits them. Smoothing binds to its DisplayValue sub-variable rather than to the
            // field itself.
            valuePanelAcceleration.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.Acceleration.FullName;
            valuePanelDeceleration.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.Deceleration.FullName;
            valuePanelEndVelocity.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.EndVelocity.FullName;
            valuePanelRemDist.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.RemainingDistance.FullName;
            valuePanelSmoothing.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.Smoothing.DisplayValue.FullName;
            valuePanelStartDelay.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.StartDelay.FullName;
            valuePanelTorqueFF.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.TorqueFeedForward.FullName;
            valuePanelTorqueLim.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.TorqueLimitation.FullName;
            valuePanelVelocity.ValueVar = Params.Runtime.Plugin.Defaults.Temporary.Velocity.FullName;

            // Each control's help bookmark becomes its translation key, replacing the shared
            // "PositionTableDetailsDialog" bookmark from InitializeComponent.
            // buttonFactorydefaults and buttonHelp are not given one here.
            valuePanelAcceleration.HelpInfo.Bookmark = valuePanelAcceleration.LabelTranslationKey;
            buttonCancel.HelpInfo.Bookmark = buttonCancel.TranslationKey;
            valuePanelDeceleration.HelpInfo.Bookmark = valuePanelDeceleration.LabelTranslationKey;
            valuePanelEndVelocity.HelpInfo.Bookmark = valuePanelEndVelocity.LabelTranslationKey;
            buttonOk.HelpInfo.Bookmark = buttonOk.TranslationKey;
            valuePanelRemDist.HelpInfo.Bookmark = valuePanelRemDist.LabelTranslationKey;
            valuePanelSmoothing.HelpInfo.Bookmark = valuePanelSmoothing.LabelTranslationKey;
            valuePanelStartDelay.HelpInfo.Bookmark = valuePanelStartDelay.LabelTranslationKey;
            valuePanelTorqueFF.HelpInfo.Bookmark = valuePanelTorqueFF.LabelTranslationKey;
            valuePanelTorqueLim.HelpInfo.Bookmark = valuePanelTorqueLim.LabelTranslationKey;
            valuePanelVelocity.HelpInfo.Bookmark = valuePanelVelocity.LabelTranslationKey;

            // Both acceleration panels share the "Acceleration" unit type, and smoothing and
            // torque limitation both use "Percent".
            valuePanelAcceleration.UnitType = "Acceleration";
            valuePanelDeceleration.UnitType = "Acceleration";
            valuePanelEndVelocity.UnitType = "Velocity";
            valuePanelRemDist.UnitType = "Position";
            valuePanelSmoothing.UnitType = "Percent";
            valuePanelStartDelay.UnitType = "Time";
            valuePanelTorqueFF.UnitType = "Torque";
            valuePanelTorqueLim.UnitType = "Percent";
            valuePanelVelocity.UnitType = "Velocity";

            // Context sensitive help with F1 key
            this.HelpInfo.HelpFile = this.GetType().Name;
        }


        /// <summary>
        /// Builds the controls and wires their events. Panels sit 24 px apart, and their TabIndex
        /// follows that vertical order: Velocity is 0 at y=16, Acceleration is 1 at y=40, and so on
        /// down to StartDelay, which is 8 at y=208. Each panel's ValueChanged goes to its own
        /// handler, while every panel's Validating event, and the form's own, goes to
        /// valuePanel_Validating.
        /// </summary>
        private void InitializeComponent()
        {
            this.valuePanelStartDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTorqueLim = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTorqueFF = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRemDist = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSmoothing = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelEndVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonFactorydefaults = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();

            this.SuspendLayout();

            //
            // valuePanelStartDelay
            // 
            this.valuePanelStartDelay.Command = null;
            this.valuePanelStartDelay.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelStartDelay.LabelText = "valuePanelStartDelay";
            this.valuePanelStartDelay.LabelWidth = 144;
            this.valuePanelStartDelay.LinkedVar = null;
            this.valuePanelStartDelay.Location = new System.Drawing.Point(16, 208);
            this.valuePanelStartDelay.MaxValue = 0D;
            this.valuePanelStartDelay.MinValue = 0D;
            this.valuePanelStartDelay.Name = "valuePanelStartDelay";
            this.valuePanelStartDelay.Size = new System.Drawing.Size(280, 20);
            this.valuePanelStartDelay.TabIndex = 8;
            this.valuePanelStartDelay.UnitWidth = 56;
            this.valuePanelStartDelay.ValueText = "";
            this.valuePanelStartDelay.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelStartDelay.ValueChanged += new DataViewEventHandler(this.startDelayPanel_ValueChanged);

            //
            // valuePanelTorqueLim
            // 
            this.valuePanelTorqueLim.Command = null;
            this.valuePanelTorqueLim.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelTorqueLim.LabelText = "valuePanelTorqueLim";
            this.valuePanelTorqueLim.LabelWidth = 144;
            this.valuePanelTorqueLim.LinkedVar = null;
            this.valuePanelTorqueLim.Location = new System.Drawing.Point(16, 184);
            this.valuePanelTorqueLim.MaxValue = 0D;
            this.valuePanelTorqueLim.MinValue = 0D;
            this.valuePanelTorqueLim.Name = "valuePanelTorqueLim";
            this.valuePanelTorqueLim.Size = new System.Drawing.Size(280, 20);
            this.valuePanelTorqueLim.TabIndex = 7;
            this.valuePanelTorqueLim.UnitWidth = 56;
            this.valuePanelTorqueLim.ValueText = "";
            this.valuePanelTorqueLim.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelTorqueLim.ValueChanged += new DataViewEventHandler(this.torqueLimPanel_ValueChanged);

            //
            // valuePanelTorqueFF
            // 
            this.valuePanelTorqueFF.Command = null;
            this.valuePanelTorqueFF.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelTorqueFF.LabelText = "valuePanelTorqueFF";
            this.valuePanelTorqueFF.LabelWidth = 144;
            this.valuePanelTorqueFF.LinkedVar = null;
            this.valuePanelTorqueFF.Location = new System.Drawing.Point(16, 160);
            this.valuePanelTorqueFF.MaxValue = 0D;
            this.valuePanelTorqueFF.MinValue = 0D;
            this.valuePanelTorqueFF.Name = "valuePanelTorqueFF";
            this.valuePanelTorqueFF.Size = new System.Drawing.Size(280, 20);
            this.valuePanelTorqueFF.TabIndex = 6;
            this.valuePanelTorqueFF.UnitWidth = 56;
            this.valuePanelTorqueFF.ValueText = "";
            this.valuePanelTorqueFF.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelTorqueFF.ValueChanged += new DataViewEventHandler(this.torqueFFPanel_ValueChanged);

            //
            // valuePanelRemDist
            // 
            this.valuePanelRemDist.Command = null;
            this.valuePanelRemDist.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelRemDist.LabelText = "valuePanelRemDist";
            this.valuePanelRemDist.LabelWidth = 144;
            this.valuePanelRemDist.LinkedVar = null;
            this.valuePanelRemDist.Location = new System.Drawing.Point(16, 136);
            this.valuePanelRemDist.MaxValue = 0D;
            this.valuePanelRemDist.MinValue = 0D;
            this.valuePanelRemDist.Name = "valuePanelRemDist";
            this.valuePanelRemDist.Size = new System.Drawing.Size(280, 20);
            this.valuePanelRemDist.TabIndex = 5;
            this.valuePanelRemDist.UnitWidth = 56;
            this.valuePanelRemDist.ValueText = "";
            this.valuePanelRemDist.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelRemDist.ValueChanged += new DataViewEventHandler(this.remDistPanel_ValueChanged);

            //
            // valuePanelSmoothing
            // 
            this.valuePanelSmoothing.Command = null;
            this.valuePanelSmoothing.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelSmoothing.LabelText = "valuePanelSmoothing";
            this.valuePanelSmoothing.LabelWidth = 144;
            this.valuePanelSmoothing.LinkedVar = null;
            this.valuePanelSmoothing.Location = new System.Drawing.Point(16, 88);
            this.valuePanelSmoothing.MaxValue = 0D;
            this.valuePanelSmoothing.MinValue = 0D;
            this.valuePanelSmoothing.Name = "valuePanelSmoothing";
            this.valuePanelSmoothing.Size = new System.Drawing.Size(280, 20);
            this.valuePanelSmoothing.TabIndex = 3;
            this.valuePanelSmoothing.UnitWidth = 56;
            this.valuePanelSmoothing.ValueText = "";
            this.valuePanelSmoothing.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelSmoothing.ValueChanged += new DataViewEventHandler(this.smoothingPanel_ValueChanged);

            //
            // valuePanelDeceleration
            // 
            this.valuePanelDeceleration.Command = null;
            this.valuePanelDeceleration.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelDeceleration.LabelText = "valuePanelDeceleration";
            this.valuePanelDeceleration.LabelWidth = 144;
            this.valuePanelDeceleration.LinkedVar = null;
            this.valuePanelDeceleration.Location = new System.Drawing.Point(16, 64);
            this.valuePanelDeceleration.MaxValue = 0D;
            this.valuePanelDeceleration.MinValue = 0D;
            this.valuePanelDeceleration.Name = "valuePanelDeceleration";
            this.valuePanelDeceleration.Size = new System.Drawing.Size(280, 20);
            this.valuePanelDeceleration.TabIndex = 2;
            this.valuePanelDeceleration.UnitWidth = 56;
            this.valuePanelDeceleration.ValueText = "";
            this.valuePanelDeceleration.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelDeceleration.ValueChanged += new DataViewEventHandler(this.decelerationPanel_ValueChanged);

            //
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelAcceleration.LabelText = "valuePanelAcceleration";
            this.valuePanelAcceleration.LabelWidth = 144;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(16, 40);
            this.valuePanelAcceleration.MaxValue = 0D;
            this.valuePanelAcceleration.MinValue = 0D;
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(280, 20);
            this.valuePanelAcceleration.TabIndex = 1;
            this.valuePanelAcceleration.UnitWidth = 56;
            this.valuePanelAcceleration.ValueText = "";
            this.valuePanelAcceleration.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelAcceleration.ValueChanged += new DataViewEventHandler(this.accelerationPanel_ValueChanged);

            //
            // valuePanelEndVelocity
            // 
            this.valuePanelEndVelocity.Command = null;
            this.valuePanelEndVelocity.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelEndVelocity.LabelText = "valuePanelEndVelocity";
            this.valuePanelEndVelocity.LabelWidth = 144;
            this.valuePanelEndVelocity.LinkedVar = null;
            this.valuePanelEndVelocity.Location = new System.Drawing.Point(16, 112);
            this.valuePanelEndVelocity.MaxValue = 0D;
            this.valuePanelEndVelocity.MinValue = 0D;
            this.valuePanelEndVelocity.Name = "valuePanelEndVelocity";
            this.valuePanelEndVelocity.Size = new System.Drawing.Size(280, 20);
            this.valuePanelEndVelocity.TabIndex = 4;
            this.valuePanelEndVelocity.UnitWidth = 56;
            this.valuePanelEndVelocity.ValueText = "";
            this.valuePanelEndVelocity.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelEndVelocity.ValueChanged += new DataViewEventHandler(this.endVelocityPanel_ValueChanged);

            //
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.valuePanelVelocity.LabelText = "valuePanelVelocity";
            this.valuePanelVelocity.LabelWidth = 144;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(16, 16);
            this.valuePanelVelocity.MaxValue = 0D;
            this.valuePanelVelocity.MinValue = 0D;
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(280, 20);
            this.valuePanelVelocity.TabIndex = 0;
            this.valuePanelVelocity.UnitWidth = 56;
            this.valuePanelVelocity.ValueText = "";
            this.valuePanelVelocity.Validating += new CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelVelocity.ValueChanged += new DataViewEventHandler(this.velocityPanel_ValueChanged);

            //
            // buttonFactorydefaults
            // 
            this.buttonFactorydefaults.Command = null;
            this.buttonFactorydefaults.Location = new System.Drawing.Point(112, 240);
            this.buttonFactorydefaults.MouseDownCommand = null;
            this.buttonFactorydefaults.MouseUpCommand = null;
            this.buttonFactorydefaults.Name = "buttonFactorydefaults";
            this.buttonFactorydefaults.Size = new System.Drawing.Size(184, 23);
            this.buttonFactorydefaults.TabIndex = 9;
            this.buttonFactorydefaults.Text = "buttonFactorydefaults";
            this.buttonFactorydefaults.Click += new EventHandler(this.factorydefaultsButton_Click);

            //
            // buttonOk
            // 
            this.buttonOk.Command = null;
            this.buttonOk.Location = new System.Drawing.Point(112, 272);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 23);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.okButton_Click);

            //
            // buttonCancel
            // 
            this.buttonCancel.Command = null;
            this.buttonCancel.Location = new System.Drawing.Point(208, 272);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.cancelButton_Click);

            //
            // buttonHelp
            // 
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(8, 272);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabIndex = 12;
            this.buttonHelp.Text = "buttonHelp";
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);

            //
            // PositionListEntryDefaultsDialog
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(306, 304);
            this.ControlBox = false;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonFactorydefaults);
            this.Controls.Add(this.valuePanelVelocity);
            this.Controls.Add(this.valuePanelEndVelocity);
            this.Controls.Add(this.valuePanelAcceleration);
            this.Controls.Add(this.valuePanelDeceleration);
            this.Controls.Add(this.valuePanelSmoothing);
            this.Controls.Add(this.valuePanelRemDist);
            this.Controls.Add(this.valuePanelTorqueFF);
            this.Controls.Add(this.valuePanelTorqueLim);
            this.Controls.Add(this.valuePanelStartDelay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.HelpInfo.HelpFile = "PositionTableDetailsDialog";
            this.MinimizeBox = false;
            this.Name = "PositionListEntryDefaultsDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PositionListEntryDefaultsDialog";
            this.Validating += new CancelEventHandler(this.valuePanel_Validating);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Commits the edits only when the Temporary group reports Valid.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (Params.Runtime.Plugin.Defaults.Temporary.GetVar().Valid)
            {
                // Copies the whole Temporary group, mask included, into Current before closing, so
                // the new defaults take effect only here.
                Params.Runtime.Plugin.Defaults.Current.GetVar().GetValueFrom(
                    Params.Runtime.Plugin.Defaults.Temporary.GetVar(),
                    true);

                Close();
            }
            else
            {
                // On invalid input a message box is shown and the dialog stays open, leaving both
                // Temporary and Current as they were.
                Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider, Translations.PositionDetailsActionNotPossible.ID, Translations.PositionDetailsActionNotPossibleTitle.ID,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Closes without copying anything into Current. Temporary keeps the edits until the next
        /// InitSP overwrites it from Current.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void factorydefaultsButton_Click(object sender, EventArgs e)
        {
            // The reset of Temporary is delegated to the ResetDefaultsTemporary command.
            // UpdateControls then re-reads the mask so the italic styling matches whatever the
            // reset left in Temporary.
            ServiceProvider.SendCommand(Commands.ResetDefaultsTemporary, CommandEventArgs.Empty);
            UpdateControls();
        }

        /// <summary>
        /// Every ValueChanged handler follows the same two steps. It clears its own field's bit
        /// first, so the following UpdateControl sees the bit as clear and switches that panel to
        /// regular text.
        /// </summary>
        private void accelerationPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.Acceleration);
            UpdateControl(valuePanelAcceleration, CMMPASVarsT.DefaultMaskEnum.Acceleration);
        }

        private void decelerationPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.Deceleration);
            UpdateControl(valuePanelDeceleration, CMMPASVarsT.DefaultMaskEnum.Deceleration);
        }

        private void endVelocityPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.EndVelocity);
            UpdateControl(valuePanelEndVelocity, CMMPASVarsT.DefaultMaskEnum.EndVelocity);
        }

        private void remDistPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.RemainingDistance);
            UpdateControl(valuePanelRemDist, CMMPASVarsT.DefaultMaskEnum.RemainingDistance);
        }

        private void smoothingPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.Smoothing);
            UpdateControl(valuePanelSmoothing, CMMPASVarsT.DefaultMaskEnum.Smoothing);
        }

        private void startDelayPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.StartDelay);
            UpdateControl(valuePanelStartDelay, CMMPASVarsT.DefaultMaskEnum.StartDelay);
        }

        private void torqueFFPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.TorqueFeedForward);
            UpdateControl(valuePanelTorqueFF, CMMPASVarsT.DefaultMaskEnum.TorqueFeedForward);
        }

        private void torqueLimPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.TorqueLimitation);
            UpdateControl(valuePanelTorqueLim, CMMPASVarsT.DefaultMaskEnum.TorqueLimitation);
        }

        private void velocityPanel_ValueChanged(object sender, DataViewEventArgs e)
        {
            ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum.Velocity);
            UpdateControl(valuePanelVelocity, CMMPASVarsT.DefaultMaskEnum.Velocity);
        }

        /// <summary>
        /// Restyles all nine panels. The handler is also attached to the form's Validating event,
        /// not only to the panels'.
        /// </summary>
        private void valuePanel_Validating(object sender, CancelEventArgs e)
        {
            UpdateControls();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ServiceProvider.Help.ShowHelp(this);
        }

        /// <summary>
        /// Create and show the dialog for editing defaults for position table entries.
        /// </summary>
        /// <param name="parent">
        /// <see cref="System.Windows.Forms.IWin32Window"/>
        /// </param>
        /// <param name="provider">
        /// <see cref="Zallevia.EditorSDK.EditorServiceProvider"/>
        /// </param>
        public static void ShowDialog(IWin32Window parent, IEditorServiceProvider provider)
        {
            // The using block disposes the form once the modal loop returns, whichever button
            // closed it.
            using (PositionListEntryDefaultsDialog dialog = new PositionListEntryDefaultsDialog(provider))
            {
                dialog.ShowDialog(parent);
            }
        }

        /// <summary>
        /// base.InitSP runs first, and then the title is translated. Copying Current into Temporary
        /// means every opening of the dialog starts from the committed defaults, discarding edits
        /// left behind by an earlier Cancel. The panels are then styled from the copied mask.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            
            Text = ServiceProvider.TransTable.Translate(Translations.DefaultsDialogTitle.ID);

            Params.Runtime.Plugin.Defaults.Temporary.GetVar().GetValueFrom(
                Params.Runtime.Plugin.Defaults.Current.GetVar(),
                true);

            UpdateControls();
        }


        /// <summary>
        /// Clears one bit and leaves the others unchanged. For example, a mask of 0b0110 with a
        /// mask argument of 0b0100 gives 0b0010. Clearing a bit that is already clear leaves the
        /// value as it was.
        /// </summary>
        private void ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum mask)
        {
            // clear bit in mask
            int iValue = (int)Params.Runtime.Plugin.Defaults.Temporary.DefaultMask.Value;
            Params.Runtime.Plugin.Defaults.Temporary.DefaultMask.Value = (CMMPASVarsT.DefaultMaskEnum)(iValue & ~((int)mask));
        }

        /// <summary>
        /// Applies UpdateControl to all nine panels in their top-to-bottom layout order.
        /// </summary>
        private void UpdateControls()
        {
            UpdateControl(valuePanelVelocity, CMMPASVarsT.DefaultMaskEnum.Velocity);
            UpdateControl(valuePanelEndVelocity, CMMPASVarsT.DefaultMaskEnum.EndVelocity);
            UpdateControl(valuePanelAcceleration, CMMPASVarsT.DefaultMaskEnum.Acceleration);
            UpdateControl(valuePanelDeceleration, CMMPASVarsT.DefaultMaskEnum.Deceleration);
            UpdateControl(valuePanelSmoothing, CMMPASVarsT.DefaultMaskEnum.Smoothing);
            UpdateControl(valuePanelRemDist, CMMPASVarsT.DefaultMaskEnum.RemainingDistance);
            UpdateControl(valuePanelTorqueFF, CMMPASVarsT.DefaultMaskEnum.TorqueFeedForward);
            UpdateControl(valuePanelTorqueLim, CMMPASVarsT.DefaultMaskEnum.TorqueLimitation);
            UpdateControl(valuePanelStartDelay, CMMPASVarsT.DefaultMaskEnum.StartDelay);
        }

        /// <summary>
        /// Styles one panel from one mask bit: italic when the bit is set, regular when it is
        /// clear.
        /// </summary>
        private void UpdateControl(ValuePanel valuePanel, CMMPASVarsT.DefaultMaskEnum bit)
        {
            int iValue = (int)Params.Runtime.Plugin.Defaults.Temporary.DefaultMask.Value;
            // The bit counts as set only when the AND result is positive.
            if ((iValue & (int)bit) > 0)
            {
                // A new Font is created only when the current style differs, so repeated calls
                // from Validating do not allocate a font each time. The new font copies the family
                // and size of the panel's own Font.
                if (valuePanel.ValueFont == null || valuePanel.ValueFont.Style != FontStyle.Italic)
                    valuePanel.ValueFont = new Font(valuePanel.Font.FontFamily, valuePanel.Font.Size, FontStyle.Italic);
                // Trimming trailing spaces before appending one keeps the text from growing on
                // repeated calls. For example, "12.5" becomes "12.5 ", and "12.5 " stays "12.5 ".
                valuePanel.ValueText = valuePanel.ValueText.TrimEnd(new char[] { ' ' }) + " ";
            }
            else
            {
                // The text is not changed in this branch; only the font is switched to regular
                // when needed.
                if (valuePanel.ValueFont == null || valuePanel.ValueFont.Style != FontStyle.Regular)
                    valuePanel.ValueFont = new Font(valuePanel.Font.FontFamily, valuePanel.Font.Size, FontStyle.Regular);
            }
        }
    }
}
