/*
 * Binds an activation check box, a ramp-type combo and four acceleration/deceleration text boxes
 * to global variables, which are named through the protected ValueVar properties. Those names must
 * be set before InitSP runs, because InitSP looks each variable up, subscribes to its ValueChanged
 * event and then refreshes the control. The activate variable decides whether the ramp inputs are
 * deactivated. The ramp-type variable decides which negative-direction and positive-deceleration
 * boxes become read-only. It also decides which of their variables are overwritten with the
 * positive values. CleanupSP removes the same six handlers again, and the unit type is pushed to
 * the unit labels and text boxes whenever a service provider is present.
 */
using System;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    /// <summary>
    /// Control to view and edit variables which can by edited via ramp-panel.
    /// </summary>
    public class SetpointRampControl : CmmpAsUserControl
    {
        /// <summary>
        /// Container for every other child; the control's own size matches it, 376 by 152.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSetpointRamp;

        /// <summary>
        /// The four value boxes form a grid: columns at x 152 (acceleration) and 240
        /// (deceleration), rows at y 96 (positive) and 120 (negative).
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox textBoxNegativeDeceleration;
        private Zallevia.EditorSDK.Forms.TextBox textBoxPositiveDeceleration;
        private Zallevia.EditorSDK.Forms.TextBox textBoxNegativeAcceleration;
        private Zallevia.EditorSDK.Forms.TextBox textBoxPositiveAcceleration;

        /// <summary>
        /// The two unit labels sit at x 328, one per direction row, and get their unit from
        /// UpdateUnit.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelUnitNegativeDirection;
        private Zallevia.EditorSDK.Forms.Label labelUnitPositiveDirection;
        private Zallevia.EditorSDK.Forms.Label labelDeceleration;
        private Zallevia.EditorSDK.Forms.Label labelAcceleration;
        private Zallevia.EditorSDK.Forms.Label labelNegativeDirection;
        private Zallevia.EditorSDK.Forms.Label labelPositiveDirection;

        /// <summary>
        /// Selects the ramp connection mode, whose integer value UpdateRampConnections and
        /// UpdateRampValues cast to InterfaceRampConnectionsEnum.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelRampType;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its checked state drives UpdateRampControls; it is not part of Deactivated, so it stays
        /// usable while the ramp inputs are off.
        /// </summary>
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxActivate;
        /// <summary>
        /// Unit key kept by the UnitType setter and used by UpdateUnit as the UnitTable index and
        /// as each child's UnitType; it is null until a derived class sets it.
        /// </summary>
        private string unitType;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetpointRampControl"/> class.
        /// Draws the control.
        /// </summary>
        public SetpointRampControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxSetpointRamp = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxActivate = new Zallevia.EditorSDK.Forms.CheckBox();
            this.textBoxNegativeDeceleration = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxPositiveDeceleration = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxNegativeAcceleration = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxPositiveAcceleration = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelUnitNegativeDirection = new Zallevia.EditorSDK.Forms.Label();
            this.labelUnitPositiveDirection = new Zallevia.EditorSDK.Forms.Label();
            this.labelDeceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelAcceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelNegativeDirection = new Zallevia.EditorSDK.Forms.Label();
            this.labelPositiveDirection = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelRampType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxSetpointRamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSetpointRamp
            // 
            this.groupBoxSetpointRamp.ComponentsEnabled = true;
            this.groupBoxSetpointRamp.Controls.Add(this.checkBoxActivate);
            this.groupBoxSetpointRamp.Controls.Add(this.textBoxNegativeDeceleration);
            this.groupBoxSetpointRamp.Controls.Add(this.textBoxPositiveDeceleration);
            this.groupBoxSetpointRamp.Controls.Add(this.textBoxNegativeAcceleration);
            this.groupBoxSetpointRamp.Controls.Add(this.textBoxPositiveAcceleration);
            this.groupBoxSetpointRamp.Controls.Add(this.labelUnitNegativeDirection);
            this.groupBoxSetpointRamp.Controls.Add(this.labelUnitPositiveDirection);
            this.groupBoxSetpointRamp.Controls.Add(this.labelDeceleration);
            this.groupBoxSetpointRamp.Controls.Add(this.labelAcceleration);
            this.groupBoxSetpointRamp.Controls.Add(this.labelNegativeDirection);
            this.groupBoxSetpointRamp.Controls.Add(this.labelPositiveDirection);
            this.groupBoxSetpointRamp.Controls.Add(this.comboPanelRampType);
            this.groupBoxSetpointRamp.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSetpointRamp.Name = "groupBoxSetpointRamp";
            this.groupBoxSetpointRamp.Size = new System.Drawing.Size(376, 152);
            this.groupBoxSetpointRamp.TabIndex = 0;
            this.groupBoxSetpointRamp.TabStop = false;
            this.groupBoxSetpointRamp.Text = "groupBoxSetpointRamp";
            // 
            // checkBoxActivate
            // 
            this.checkBoxActivate.CheckedVarLink = null;
            this.checkBoxActivate.Location = new System.Drawing.Point(8, 24);
            this.checkBoxActivate.Name = "checkBoxActivate";
            this.checkBoxActivate.Size = new System.Drawing.Size(264, 24);
            this.checkBoxActivate.TabIndex = 0;
            this.checkBoxActivate.Text = "checkBoxActivate";
            // 
            // textBoxNegativeDeceleration
            // 
            this.textBoxNegativeDeceleration.Location = new System.Drawing.Point(240, 120);
            this.textBoxNegativeDeceleration.Name = "textBoxNegativeDeceleration";
            this.textBoxNegativeDeceleration.Size = new System.Drawing.Size(80, 20);
            this.textBoxNegativeDeceleration.TabIndex = 5;
            this.textBoxNegativeDeceleration.Text = "";
            this.textBoxNegativeDeceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNegativeDeceleration.ValueVarLink = null;
            // 
            // textBoxPositiveDeceleration
            // 
            this.textBoxPositiveDeceleration.Location = new System.Drawing.Point(240, 96);
            this.textBoxPositiveDeceleration.Name = "textBoxPositiveDeceleration";
            this.textBoxPositiveDeceleration.Size = new System.Drawing.Size(80, 20);
            this.textBoxPositiveDeceleration.TabIndex = 3;
            this.textBoxPositiveDeceleration.Text = "";
            this.textBoxPositiveDeceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPositiveDeceleration.ValueVarLink = null;
            // 
            // textBoxNegativeAcceleration
            // 
            this.textBoxNegativeAcceleration.Location = new System.Drawing.Point(152, 120);
            this.textBoxNegativeAcceleration.Name = "textBoxNegativeAcceleration";
            this.textBoxNegativeAcceleration.Size = new System.Drawing.Size(80, 20);
            this.textBoxNegativeAcceleration.TabIndex = 4;
            this.textBoxNegativeAcceleration.Text = "";
            this.textBoxNegativeAcceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNegativeAcceleration.ValueVarLink = null;
            // 
            // textBoxPositiveAcceleration
            // 
            this.textBoxPositiveAcceleration.Location = new System.Drawing.Point(152, 96);
            this.textBoxPositiveAcceleration.Name = "textBoxPositiveAcceleration";
            this.textBoxPositiveAcceleration.Size = new System.Drawing.Size(80, 20);
            this.textBoxPositiveAcceleration.TabIndex = 2;
            this.textBoxPositiveAcceleration.Text = "";
            this.textBoxPositiveAcceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPositiveAcceleration.ValueVarLink = null;
            // 
            // labelUnitNegativeDirection
            // 
            this.labelUnitNegativeDirection.Location = new System.Drawing.Point(328, 120);
            this.labelUnitNegativeDirection.Name = "labelUnitNegativeDirection";
            this.labelUnitNegativeDirection.Size = new System.Drawing.Size(40, 20);
            this.labelUnitNegativeDirection.TabIndex = 16;
            this.labelUnitNegativeDirection.Text = "labelUnitNegativeDirection";
            this.labelUnitNegativeDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUnitNegativeDirection.TextVarLink = null;
            // 
            // labelUnitPositiveDirection
            // 
            this.labelUnitPositiveDirection.Location = new System.Drawing.Point(328, 96);
            this.labelUnitPositiveDirection.Name = "labelUnitPositiveDirection";
            this.labelUnitPositiveDirection.Size = new System.Drawing.Size(40, 20);
            this.labelUnitPositiveDirection.TabIndex = 15;
            this.labelUnitPositiveDirection.Text = "labelUnitPositiveDirection";
            this.labelUnitPositiveDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUnitPositiveDirection.TextVarLink = null;
            // 
            // labelDeceleration
            // 
            this.labelDeceleration.Location = new System.Drawing.Point(240, 80);
            this.labelDeceleration.Name = "labelDeceleration";
            this.labelDeceleration.TabIndex = 14;
            this.labelDeceleration.Text = "labelDeceleration";
            this.labelDeceleration.TextVarLink = null;
            // 
            // labelAcceleration
            // 
            this.labelAcceleration.Location = new System.Drawing.Point(152, 80);
            this.labelAcceleration.Name = "labelAcceleration";
            this.labelAcceleration.TabIndex = 13;
            this.labelAcceleration.Text = "labelAcceleration";
            this.labelAcceleration.TextVarLink = null;
            // 
            // labelNegativeDirection
            // 
            this.labelNegativeDirection.Location = new System.Drawing.Point(8, 120);
            this.labelNegativeDirection.Name = "labelNegativeDirection";
            this.labelNegativeDirection.Size = new System.Drawing.Size(112, 23);
            this.labelNegativeDirection.TabIndex = 12;
            this.labelNegativeDirection.Text = "labelNegativeDirection";
            this.labelNegativeDirection.TextVarLink = null;
            // 
            // labelPositiveDirection
            // 
            this.labelPositiveDirection.Location = new System.Drawing.Point(8, 96);
            this.labelPositiveDirection.Name = "labelPositiveDirection";
            this.labelPositiveDirection.Size = new System.Drawing.Size(112, 23);
            this.labelPositiveDirection.TabIndex = 11;
            this.labelPositiveDirection.Text = "labelPositiveDirection";
            this.labelPositiveDirection.TextVarLink = null;
            // 
            // comboPanelRampType
            // 
            this.comboPanelRampType.ComboBoxFilter = null;
            this.comboPanelRampType.Command = null;
            this.comboPanelRampType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelRampType.LabelText = "comboPanelRampType";
            this.comboPanelRampType.LabelWidth = 144;
            this.comboPanelRampType.LinkedVar = null;
            this.comboPanelRampType.Location = new System.Drawing.Point(8, 48);
            this.comboPanelRampType.Name = "comboPanelRampType";
            this.comboPanelRampType.SelectedIndex = -1;
            this.comboPanelRampType.SelectedItem = null;
            this.comboPanelRampType.SelectedValue = null;
            this.comboPanelRampType.Size = new System.Drawing.Size(360, 24);
            this.comboPanelRampType.TabIndex = 1;
            // 
            // SetpointRampControl
            // 
            this.Controls.Add(this.groupBoxSetpointRamp);
            this.Name = "SetpointRampControl";
            this.Size = new System.Drawing.Size(376, 152);
            this.groupBoxSetpointRamp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initialize the Service Provider.
        /// </summary>
        protected override void InitSP()
        {
            // Each value box gets a bookmark made of its column label's translation key plus
            // "Negative" or "Positive", so all four boxes have distinct help entries.
            this.textBoxNegativeDeceleration.HelpInfo.Bookmark = this.labelDeceleration.TranslationKey + "Negative";
            this.textBoxPositiveDeceleration.HelpInfo.Bookmark = this.labelDeceleration.TranslationKey + "Positive";
            this.textBoxNegativeAcceleration.HelpInfo.Bookmark = this.labelAcceleration.TranslationKey + "Negative";
            this.textBoxPositiveAcceleration.HelpInfo.Bookmark = this.labelAcceleration.TranslationKey + "Positive";
            this.comboPanelRampType.HelpInfo.Bookmark = this.comboPanelRampType.LabelTranslationKey;
            this.checkBoxActivate.HelpInfo.Bookmark = this.checkBoxActivate.TranslationKey;

            // The base initialisation runs between the bookmark setup and the translation keys and
            // subscriptions below, so ServiceProvider is used only after this call.
            base.InitSP();

            // Translation keys come from the IOConfigurationSetpointSelector items, read through
            // their ID after casting to TranslationItem.
            this.groupBoxSetpointRamp.TranslationKey = ((TranslationItem)Translations.IOConfigurationSetpointSelectorSetpointRamp).ID;

            this.labelDeceleration.TranslationKey = ((TranslationItem)Translations.IOConfigurationSetpointSelectorDecelerationLabel).ID;
            this.labelAcceleration.TranslationKey = ((TranslationItem)Translations.IOConfigurationSetpointSelectorAccelerationLabel).ID;
            this.labelNegativeDirection.TranslationKey = ((TranslationItem)Translations.IOConfigurationSetpointSelectorNegativeDirectionLabel).ID;
            this.labelPositiveDirection.TranslationKey = ((TranslationItem)Translations.IOConfigurationSetpointSelectorPositiveDirectionLabel).ID;
            this.comboPanelRampType.LabelTranslationKey = ((TranslationItem)Translations.IOConfigurationSetpointSelectorRampType).ID;
            this.checkBoxActivate.TranslationKey = ((TranslationItem)Translations.IOConfigurationSetpointSelectorActivate).ID;

            // Each lookup uses the variable name stored in the matching child, so an unset or
            // wrong name fails here rather than later.
            this.ServiceProvider.GlobalVariables[this.ActivateCheckedVar].ValueChanged +=
                    new EventHandler(this.Activate_ValueChanged);

            // A ramp-type change re-evaluates both the read-only states and the linked values; the
            // four ramp variables need only the value copy.
            this.ServiceProvider.GlobalVariables[this.RampTypeValueVar].ValueChanged +=
                    new EventHandler(this.RampConnections_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.PositiveAccelerationValueVar].ValueChanged +=
                    new EventHandler(this.Ramp_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.PositiveDecelerationValueVar].ValueChanged +=
                    new EventHandler(this.Ramp_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.NegativeAccelerationValueVar].ValueChanged +=
                    new EventHandler(this.Ramp_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.NegativeDecelerationValueVar].ValueChanged +=
                    new EventHandler(this.Ramp_ValueChanged);

            // The three refreshes bring the UI in line with the current variable values, since the
            // subscriptions above only react to later changes.
            this.UpdateRampConnections();
            // Applies a unit type set before the service provider existed, which UpdateUnit
            // skipped at that time.
            this.UpdateUnit();
            this.UpdateRampControls();
        }

        /// <summary>
        /// Cleanup the Service Provider.
        /// </summary>
        protected override void CleanupSP()
        {
            // The unsubscriptions below still read ServiceProvider after the base cleanup, so they
            // rely on it staying set through that call.
            base.CleanupSP();

            // Removal matches the += in InitSP only if the variable names have not changed in
            // between; otherwise the handler stays on the old variable.
            this.ServiceProvider.GlobalVariables[this.ActivateCheckedVar].ValueChanged -=
                    new EventHandler(this.Activate_ValueChanged);

            this.ServiceProvider.GlobalVariables[this.RampTypeValueVar].ValueChanged -=
                    new EventHandler(this.RampConnections_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.PositiveAccelerationValueVar].ValueChanged -=
                    new EventHandler(this.Ramp_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.PositiveDecelerationValueVar].ValueChanged -=
                    new EventHandler(this.Ramp_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.NegativeAccelerationValueVar].ValueChanged -=
                    new EventHandler(this.Ramp_ValueChanged);
            this.ServiceProvider.GlobalVariables[this.NegativeDecelerationValueVar].ValueChanged -=
                    new EventHandler(this.Ramp_ValueChanged);
        }

        /// <summary>
        /// Dispose the used components.
        /// </summary>
        /// <param name="disposing">Status if components are in use</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set the status of this controll to its childs
        /// </summary>
        private bool Deactivated
        {
            // Write-only: true deactivates the combo and all four value boxes together; there is
            // no getter, so the state is read from the check box instead.
            set
            {
                comboPanelRampType.Deactivated = value;
                textBoxPositiveAcceleration.Deactivated = value;
                textBoxPositiveDeceleration.Deactivated = value;
                textBoxNegativeAcceleration.Deactivated = value;
                textBoxNegativeDeceleration.Deactivated = value;
            }
        }

        #region Variables

        /// <summary>
        /// Set Unittype.
        /// </summary>
        /// <value>Unittype</value>
        protected string UnitType
        {
            set
            {
                // Stored before UpdateUnit so the refresh sees the new value.
                unitType = value;
                this.UpdateUnit();
            }
        }

        /// <summary>
        /// Get and set the special Variable for CheckBoxCommand.CheckedVar.
        /// </summary>
        /// <value>Specific Variable for CheckBoxCommand.CheckedVar</value>
        protected string ActivateCheckedVar
        {
            get
            {
                // This is the name of the global variable that InitSP and CleanupSP attach to and
                // detach from.
                return this.checkBoxActivate.CheckedVar;
            }
            set
            {
                this.checkBoxActivate.CheckedVar = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [activate enabled].
        /// </summary>
        /// <value><c>true</c> if [activate enabled]; otherwise, <c>false</c>.</value>
        protected bool ActivateEnabled
        {
            // Only enables the check box itself, independent of the Deactivated state of the ramp
            // inputs.
            get { return this.checkBoxActivate.Enabled; }
            set { this.checkBoxActivate.Enabled = value; }
        }

        /// <summary>
        /// Get and set Variable for ComboPanelRampType.ValueVar.
        /// </summary>
        /// <value>Specific Variable for ComboPanelRampType.ValueVar</value>
        protected string RampTypeValueVar
        {
            // Names the variable whose integer value selects the ramp connection mode.
            get { return this.comboPanelRampType.ValueVar; }
            set { this.comboPanelRampType.ValueVar = value; }
        }

        /// <summary>
        /// Get and set Variable for TextBoxPositiveAcceleration.ValueVar.
        /// </summary>
        /// <value>Specific Variable for TextBoxPositiveAcceleration.ValueVar</value>
        protected string PositiveAccelerationValueVar
        {
            // Positive acceleration is the source value for every connection mode and is never
            // made read-only.
            get { return this.textBoxPositiveAcceleration.ValueVar; }
            set { this.textBoxPositiveAcceleration.ValueVar = value; }
        }

        /// <summary>
        /// Get and set Variable for TextBoxNegativeAcceleration.ValueVar.
        /// </summary>
        /// <value>Specific Variable for TextBoxNegativeAcceleration.ValueVar</value>
        protected string NegativeAccelerationValueVar
        {
            get { return this.textBoxNegativeAcceleration.ValueVar; }
            set { this.textBoxNegativeAcceleration.ValueVar = value; }
        }

        /// <summary>
        /// Get and set Variable for TextBoxPositiveDeceleration.ValueVar.
        /// </summary>
        /// <value>Specific Variable for TextBoxPositiveDeceleration.ValueVar</value>
        protected string PositiveDecelerationValueVar
        {
            get { return this.textBoxPositiveDeceleration.ValueVar; }
            set { this.textBoxPositiveDeceleration.ValueVar = value; }
        }

        /// <summary>
        /// Get and set Variable for TextBoxNegativeDeceleration.ValueVar.
        /// </summary>
        /// <value>Specific Variable for TextBoxNegativeDeceleration.ValueVar</value>
        protected string NegativeDecelerationValueVar
        {
            get { return this.textBoxNegativeDeceleration.ValueVar; }
            set { this.textBoxNegativeDeceleration.ValueVar = value; }
        }
        #endregion

        #region Event methodes

        /// <summary>
        /// Handle change event of RampConnections and updates all ramp Connections.
        /// </summary>
        /// <param name="sender">Specify caller.</param>
        /// <param name="e">Eventarguments of RampConnections_ValueChanged.</param>
        private void RampConnections_ValueChanged(object sender, EventArgs e)
        {
            // Ramp type changed: both the read-only states and the linked values are recomputed.
            this.UpdateRampConnections();
        }

        /// <summary>
        /// Handle change event of one Ramp and updates all ramp values.
        /// </summary>
        /// <param name="sender">Specify caller.</param>
        /// <param name="e">Eventarguments of Ramp_ValueChanged.</param>
        private void Ramp_ValueChanged(object sender, EventArgs e)
        {
            // Any of the four ramp values changed: only the linked copies are rewritten, read-only
            // states stay as they are.
            this.UpdateRampValues();
        }

        /// <summary>
        /// Handle change event of Activate and updates all ramp controls.
        /// </summary>
        /// <param name="sender">Specify caller.</param>
        /// <param name="e">Eventarguments of Activate_ValueChanged.</param>
        private void Activate_ValueChanged(object sender, EventArgs e)
        {
            // Activation changed: the enabled state is refreshed first, then the read-only states
            // and linked values.
            this.UpdateRampControls();
            this.UpdateRampConnections();
        }
        #endregion

        #region Update methodes

        /// <summary>
        /// Updates the ramp controls.
        /// </summary>
        private void UpdateRampControls()
        {
            // An unchecked check box deactivates the inputs, for example Checked false gives
            // Deactivated true.
            this.Deactivated = !this.checkBoxActivate.Checked;
        }

        /// <summary>
        /// Updates the ramp connections.
        /// </summary>
        private void UpdateRampConnections()
        {
            // The integer is cast to the enum; a value matching no case hits default and leaves
            // every read-only flag as it was.
            switch ((CMMPASVarsT.InterfaceRampConnectionsEnum)this.ServiceProvider.GlobalVariables[this.RampTypeValueVar].Value.IntValue)
            {
                // No connection: each value is entered separately, so all three dependent boxes
                // are editable.
                case CMMPASVarsT.InterfaceRampConnectionsEnum.None:
                    this.textBoxPositiveDeceleration.ReadOnly = false;
                    this.textBoxNegativeAcceleration.ReadOnly = false;
                    this.textBoxNegativeDeceleration.ReadOnly = false;
                    break;
                // Negative acceleration follows positive acceleration, so only that box is locked.
                case CMMPASVarsT.InterfaceRampConnectionsEnum.Acceleration:
                    this.textBoxPositiveDeceleration.ReadOnly = false;
                    this.textBoxNegativeAcceleration.ReadOnly = true;
                    this.textBoxNegativeDeceleration.ReadOnly = false;
                    break;
                // Negative deceleration follows positive deceleration, so only that box is locked.
                case CMMPASVarsT.InterfaceRampConnectionsEnum.Deceleration:
                    this.textBoxPositiveDeceleration.ReadOnly = false;
                    this.textBoxNegativeAcceleration.ReadOnly = false;
                    this.textBoxNegativeDeceleration.ReadOnly = true;
                    break;
                // Both negative values follow their positive counterparts, while positive
                // deceleration stays editable.
                case CMMPASVarsT.InterfaceRampConnectionsEnum.AccelerationDeceleration:
                    this.textBoxPositiveDeceleration.ReadOnly = false;
                    this.textBoxNegativeAcceleration.ReadOnly = true;
                    this.textBoxNegativeDeceleration.ReadOnly = true;
                    break;
                // Everything follows positive acceleration, so the three other boxes are locked.
                case CMMPASVarsT.InterfaceRampConnectionsEnum.All:
                    this.textBoxPositiveDeceleration.ReadOnly = true;
                    this.textBoxNegativeAcceleration.ReadOnly = true;
                    this.textBoxNegativeDeceleration.ReadOnly = true;
                    break;
                default:
                    break;
            }

            // Called last so locked boxes get their copied values at once, matching the new mode.
            this.UpdateRampValues();
        }

        /// <summary>
        /// Updates the ramp values.
        /// </summary>
        private void UpdateRampValues()
        {
            // Both positive values are read up front even though some modes use one or neither.
            double posAcc = this.ServiceProvider.GlobalVariables[this.PositiveAccelerationValueVar].Value.DoubleValue;
            double posDecc = this.ServiceProvider.GlobalVariables[this.PositiveDecelerationValueVar].Value.DoubleValue;

            // Mirrors the read-only rules above: each locked variable is overwritten with its
            // source value. Example: with AccelerationDeceleration, posAcc 2.5 and posDecc 4.0,
            // negative acceleration becomes 2.5 and negative deceleration 4.0.
            switch ((CMMPASVarsT.InterfaceRampConnectionsEnum)this.ServiceProvider.GlobalVariables[this.RampTypeValueVar].Value.IntValue)
            {
                case CMMPASVarsT.InterfaceRampConnectionsEnum.Acceleration:
                    this.ServiceProvider.GlobalVariables[this.NegativeAccelerationValueVar].Value = (Variant)posAcc;
                    break;
                case CMMPASVarsT.InterfaceRampConnectionsEnum.Deceleration:
                    this.ServiceProvider.GlobalVariables[this.NegativeDecelerationValueVar].Value = (Variant)posDecc;
                    break;
                case CMMPASVarsT.InterfaceRampConnectionsEnum.AccelerationDeceleration:
                    this.ServiceProvider.GlobalVariables[this.NegativeAccelerationValueVar].Value = (Variant)posAcc;
                    this.ServiceProvider.GlobalVariables[this.NegativeDecelerationValueVar].Value = (Variant)posDecc;
                    break;
                // Here even positive deceleration takes posAcc; with posAcc 2.5, all three
                // dependent variables become 2.5.
                case CMMPASVarsT.InterfaceRampConnectionsEnum.All:
                    this.ServiceProvider.GlobalVariables[this.PositiveDecelerationValueVar].Value = (Variant)posAcc;
                    this.ServiceProvider.GlobalVariables[this.NegativeAccelerationValueVar].Value = (Variant)posAcc;
                    this.ServiceProvider.GlobalVariables[this.NegativeDecelerationValueVar].Value = (Variant)posAcc;
                    break;
                // None, and any unknown mode, copies nothing, so the stored values stay as
                // entered.
                default:
                    break;
            }
        }

        /// <summary>
        /// Updates the unit.
        /// </summary>
        private void UpdateUnit()
        {
            // The UnitType setter can run before the service provider is attached; the unit is
            // then applied when InitSP calls UpdateUnit.
            if (this.ServiceProvider != null)
            {
                string localizedUnitString = this.ServiceProvider.UnitTable[this.unitType].Text;

                // The same unit key goes to both unit labels and all four value boxes, so every
                // displayed value uses one unit.
                this.labelUnitPositiveDirection.UnitType = this.unitType;
                this.labelUnitNegativeDirection.UnitType = this.unitType;

                this.textBoxNegativeAcceleration.UnitType = this.unitType;
                this.textBoxNegativeDeceleration.UnitType = this.unitType;
                this.textBoxPositiveAcceleration.UnitType = this.unitType;
                this.textBoxPositiveDeceleration.UnitType = this.unitType;
            }
        }
        #endregion
    }
}
