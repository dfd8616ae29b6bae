/*
 * Provides an editor panel for an axis controller's factor-group scaling settings: an enable
 * checkbox, a unit choice, position, velocity and acceleration exponents, a gear ratio, three
 * factor ratios and a feed constant. InitSP binds each child control to its parameter, assigns
 * translation keys and help bookmarks, and subscribes to value changes of the Enabled and Unit
 * parameters. CleanupSP removes those subscriptions. Each change runs UpdateControls, which
 * recomputes which children are deactivated, enabled or read-only from the current Enabled and
 * Unit values. InitializeComponent only builds the fixed layout, so the bindings exist only after
 * InitSP has run.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.Fieldbus
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    public class FactorGroupControl : CmmxBaseUserControl
    {
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnabled;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelAccelerationUnit;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPositionUnit;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelUnit;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelVelocityUnit;
        /// <summary>
        /// Owns the group box, which receives it in its constructor, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private GearboxPanel gearboxAcceleration;
        private GearboxPanel gearboxGear;
        private GearboxPanel gearboxPosition;
        private GearboxPanel gearboxVelocity;
        private Zallevia.EditorSDK.Forms.GroupBox groupBox;
        private ValuePanel valuePanelFeedConstant;

        /// <summary>
        /// Only builds the layout; parameter bindings and event subscriptions are set up later in
        /// InitSP.
        /// </summary>
        public FactorGroupControl()
        {
            this.InitializeComponent();
        }

        protected override void InitSP()
        {
            base.InitSP();
            this.groupBox.TranslationKey = Translations.FactorGroupTitle.ID;
            this.comboPanelPositionUnit.LabelTranslationKey = Translations.FactorGroupPositionExponent.ID;
            this.comboPanelVelocityUnit.LabelTranslationKey = Translations.FactorGroupVelocityExponent.ID;
            this.comboPanelAccelerationUnit.LabelTranslationKey = Translations.FactorGroupAccelerationExponent.ID;
            this.gearboxGear.LabelTranslationKey = Translations.FactorGroupGear.ID;
            this.checkBoxEnabled.TranslationKey = Translations.FactorGroupEnabled.ID;
            this.comboPanelUnit.LabelTranslationKey = Translations.FactorGroupUnit.ID;
            this.gearboxPosition.LabelTranslationKey = Translations.FactorGroupPositionFactor.ID;
            this.gearboxVelocity.LabelTranslationKey = Translations.FactorGroupVelocityFactor.ID;
            this.gearboxAcceleration.LabelTranslationKey = Translations.FactorGroupAccelerationFactor.ID;
            this.valuePanelFeedConstant.LabelTranslationKey = Translations.FactorGroupFeedConstant.ID;
            // The exponent and unit combos bind through a SimpleVar cast, while the checkbox and
            // feed constant bind through a Variable cast.
            this.comboPanelPositionUnit.ValueVarLink = (SimpleVar)Params.Cmmx.Axis.Controller.Interface.Factors.ExponentPosition;
            this.comboPanelVelocityUnit.ValueVarLink = (SimpleVar)Params.Cmmx.Axis.Controller.Interface.Factors.ExponentVelocity;
            this.comboPanelAccelerationUnit.ValueVarLink = (SimpleVar)Params.Cmmx.Axis.Controller.Interface.Factors.ExponentAcceleration;
            // The gear is bound as motor over shaft, while the three factor ratios below are bound
            // as shaft over motor; keep each orientation when rebinding.
            this.gearboxGear.NumeratorValueVar = Params.Cmmx.Axis.Controller.Interface.Factors.Gear.Motor.FullName;
            this.gearboxGear.DenominatorValueVar = Params.Cmmx.Axis.Controller.Interface.Factors.Gear.Shaft.FullName;
            this.checkBoxEnabled.CheckedVarLink = (Variable)Params.Cmmx.Axis.Controller.Interface.Factors.Enabled;
            this.comboPanelUnit.ValueVarLink = (SimpleVar)Params.Cmmx.Axis.Controller.Interface.Factors.Unit;
            this.gearboxPosition.NumeratorValueVar = Params.Cmmx.Axis.Controller.Interface.Factors.Position.Shaft.FullName;
            this.gearboxPosition.DenominatorValueVar = Params.Cmmx.Axis.Controller.Interface.Factors.Position.Motor.FullName;
            this.gearboxVelocity.NumeratorValueVar = Params.Cmmx.Axis.Controller.Interface.Factors.Velocity.Shaft.FullName;
            this.gearboxVelocity.DenominatorValueVar = Params.Cmmx.Axis.Controller.Interface.Factors.Velocity.Motor.FullName;
            this.gearboxAcceleration.NumeratorValueVar = Params.Cmmx.Axis.Controller.Interface.Factors.Acceleration.Shaft.FullName;
            this.gearboxAcceleration.DenominatorValueVar = Params.Cmmx.Axis.Controller.Interface.Factors.Acceleration.Motor.FullName;
            this.valuePanelFeedConstant.ValueVarLink = (Variable)Params.Cmmx.Axis.Configuration.Axis.FeedConstant.DisplayRatio;
            // Each help bookmark is copied from the translation key, so it must come after the
            // keys are assigned above.
            this.comboPanelPositionUnit.HelpInfo.Bookmark = this.comboPanelPositionUnit.LabelTranslationKey;
            this.comboPanelVelocityUnit.HelpInfo.Bookmark = this.comboPanelVelocityUnit.LabelTranslationKey;
            this.comboPanelAccelerationUnit.HelpInfo.Bookmark = this.comboPanelAccelerationUnit.LabelTranslationKey;
            this.gearboxGear.HelpInfo.Bookmark = this.gearboxGear.LabelTranslationKey;
            this.checkBoxEnabled.HelpInfo.Bookmark = this.checkBoxEnabled.TranslationKey;
            this.comboPanelUnit.HelpInfo.Bookmark = this.comboPanelUnit.LabelTranslationKey;
            this.gearboxPosition.HelpInfo.Bookmark = this.gearboxPosition.LabelTranslationKey;
            this.gearboxVelocity.HelpInfo.Bookmark = this.gearboxVelocity.LabelTranslationKey;
            this.gearboxAcceleration.HelpInfo.Bookmark = this.gearboxAcceleration.LabelTranslationKey;
            this.valuePanelFeedConstant.HelpInfo.Bookmark = this.valuePanelFeedConstant.LabelTranslationKey;
            this.valuePanelFeedConstant.UnitType = UnitTypeManager.GetFeedConstantUnitType(0);
            this.gearboxPosition.MaxDigits = 0;
            this.gearboxVelocity.MaxDigits = 0;
            this.gearboxAcceleration.MaxDigits = 0;
            // Uses the runtime type name, so a derived control gets a help file named after
            // itself.
            base.HelpInfo.HelpFile = base.GetType().Name;
            // The handlers subscribed here must match the ones removed in CleanupSP, or this
            // control stays referenced by the parameters.
            Params.Cmmx.Axis.Controller.Interface.Factors.Enabled.AsyncValueChanged += new EventHandler(this.EnabledValueChanged);
            Params.Cmmx.Axis.Controller.Interface.Factors.Unit.AsyncValueChanged += new EventHandler(this.UnitValueChanged);
            // Applies the initial activation state before any value change has fired.
            this.UpdateControls();
        }

        protected override void CleanupSP()
        {
            // A newly created delegate for the same method and target compares equal, so this
            // removes the handler that was added in InitSP.
            Params.Cmmx.Axis.Controller.Interface.Factors.Enabled.AsyncValueChanged -= new EventHandler(this.EnabledValueChanged);
            Params.Cmmx.Axis.Controller.Interface.Factors.Unit.AsyncValueChanged -= new EventHandler(this.UnitValueChanged);
            base.CleanupSP();
        }

        /// <summary>
        /// Both change handlers only trigger a full recomputation, because each control's state
        /// depends on Enabled and Unit together.
        /// </summary>
        private void UnitValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void EnabledValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void UpdateControls()
        {
            // When called off the form's UI thread, it requeues itself there and returns. Without
            // a parent form it runs directly on the calling thread.
            if ((base.ParentForm != null) && base.ParentForm.InvokeRequired)
            {
                base.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateControls));
            }
            else if (null != this.ServiceProvider)
            {
                // isScalingDisabled is true when scaling is disabled; it locks every unit-dependent field,
                // including the unit choice itself.
                bool isScalingDisabled = !Params.Cmmx.Axis.Controller.Interface.Factors.Enabled.Value;
                // If ServiceProvider is null, none of the controls are updated.
                CMMXBaseVarsT.FactorGroupUnitEnum unit = Params.Cmmx.Axis.Controller.Interface.Factors.Unit.Value;
                // isCustomUnit marks the Custom unit. The exponents and gear are then deactivated, and
                // the three factor ratios become editable instead of derived.
                bool isCustomUnit = unit == CMMXBaseVarsT.FactorGroupUnitEnum.Custom;
                // isRotaryUnit marks rotary units (Degree or Revolution), for which the feed constant
                // does not apply, so it stays deactivated even with scaling enabled.
                bool isRotaryUnit = (unit == CMMXBaseVarsT.FactorGroupUnitEnum.Degree) || (unit == CMMXBaseVarsT.FactorGroupUnitEnum.Revolution);
                // With Enabled true and the unit Degree, the unit combo, exponents and gear stay
                // active, the feed constant is deactivated, and the factor ratios are enabled but
                // read-only.
                this.comboPanelUnit.Deactivated = isScalingDisabled;
                this.comboPanelPositionUnit.Deactivated = isScalingDisabled || isCustomUnit;
                this.comboPanelVelocityUnit.Deactivated = isScalingDisabled || isCustomUnit;
                this.comboPanelAccelerationUnit.Deactivated = isScalingDisabled || isCustomUnit;
                this.gearboxGear.Deactivated = isScalingDisabled || isCustomUnit;
                this.valuePanelFeedConstant.Deactivated = ((isScalingDisabled || isCustomUnit) || isRotaryUnit);
                // The factor ratios use Enabled rather than Deactivated. Scaling toggles whether
                // they are enabled, while the unit toggles whether they are read-only.
                this.gearboxPosition.Enabled = !isScalingDisabled;
                this.gearboxVelocity.Enabled = !isScalingDisabled;
                this.gearboxAcceleration.Enabled = !isScalingDisabled;
                // With Custom selected these become editable, while the exponents, gear and feed
                // constant are deactivated.
                this.gearboxPosition.ReadOnly = !isCustomUnit;
                this.gearboxVelocity.ReadOnly = !isCustomUnit;
                this.gearboxAcceleration.ReadOnly = !isCustomUnit;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box and the control share the size 560 by 216. The factor ratios and gear
        /// start read-only until UpdateControls sets their final state. Layout is suspended while
        /// the children are added and is resumed without an immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelFeedConstant = new ValuePanel();
            this.gearboxAcceleration = new GearboxPanel();
            this.gearboxVelocity = new GearboxPanel();
            this.gearboxPosition = new GearboxPanel();
            this.comboPanelUnit = new ComboPanel();
            this.checkBoxEnabled = new Zallevia.EditorSDK.Forms.CheckBox();
            this.gearboxGear = new GearboxPanel();
            this.comboPanelAccelerationUnit = new ComboPanel();
            this.comboPanelVelocityUnit = new ComboPanel();
            this.comboPanelPositionUnit = new ComboPanel();
            this.groupBox.SuspendLayout();
            base.SuspendLayout();
            this.groupBox.ComponentsEnabled = true;
            this.groupBox.Controls.Add(this.valuePanelFeedConstant);
            this.groupBox.Controls.Add(this.gearboxAcceleration);
            this.groupBox.Controls.Add(this.gearboxVelocity);
            this.groupBox.Controls.Add(this.gearboxPosition);
            this.groupBox.Controls.Add(this.comboPanelUnit);
            this.groupBox.Controls.Add(this.checkBoxEnabled);
            this.groupBox.Controls.Add(this.gearboxGear);
            this.groupBox.Controls.Add(this.comboPanelAccelerationUnit);
            this.groupBox.Controls.Add(this.comboPanelVelocityUnit);
            this.groupBox.Controls.Add(this.comboPanelPositionUnit);
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new Size(560, 0xd8);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "groupBox";
            this.groupBox.TranslationKey = null;
            this.valuePanelFeedConstant.Editable = false;
            this.valuePanelFeedConstant.LabelText = "valuePanelFeedConstant";
            this.valuePanelFeedConstant.LabelWidth = 0x93;
            this.valuePanelFeedConstant.LinkedVar = null;
            this.valuePanelFeedConstant.Location = new Point(8, 0xb8);
            this.valuePanelFeedConstant.MaxValue = 0.0;
            this.valuePanelFeedConstant.MinValue = 0.0;
            this.valuePanelFeedConstant.Name = "valuePanelFeedConstant";
            this.valuePanelFeedConstant.Size = new Size(0x100, 0x18);
            this.valuePanelFeedConstant.TabIndex = 13;
            this.valuePanelFeedConstant.TabStop = false;
            this.valuePanelFeedConstant.UnitWidth = 0x37;
            this.valuePanelFeedConstant.ValueText = "";
            this.gearboxAcceleration.Deactivated = false;
            this.gearboxAcceleration.LabelText = "gearboxAcceleration";
            this.gearboxAcceleration.LinkedVar = null;
            this.gearboxAcceleration.Location = new Point(280, 0x80);
            this.gearboxAcceleration.Name = "gearboxAcceleration";
            this.gearboxAcceleration.ReadOnly = true;
            this.gearboxAcceleration.Size = new Size(0x110, 20);
            this.gearboxAcceleration.TabIndex = 7;
            this.gearboxVelocity.Deactivated = false;
            this.gearboxVelocity.LabelText = "gearboxVelocity";
            this.gearboxVelocity.LinkedVar = null;
            this.gearboxVelocity.Location = new Point(280, 0x68);
            this.gearboxVelocity.Name = "gearboxVelocity";
            this.gearboxVelocity.ReadOnly = true;
            this.gearboxVelocity.Size = new Size(0x110, 20);
            this.gearboxVelocity.TabIndex = 5;
            this.gearboxPosition.Deactivated = false;
            this.gearboxPosition.LabelText = "gearboxPosition";
            this.gearboxPosition.LinkedVar = null;
            this.gearboxPosition.Location = new Point(280, 0x50);
            this.gearboxPosition.Name = "gearboxPosition";
            this.gearboxPosition.ReadOnly = true;
            this.gearboxPosition.Size = new Size(0x110, 20);
            this.gearboxPosition.TabIndex = 3;
            this.comboPanelUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPanelUnit.LabelText = "comboPanelUnit";
            this.comboPanelUnit.LabelWidth = 0x90;
            this.comboPanelUnit.LinkedVar = null;
            this.comboPanelUnit.Location = new Point(8, 0x30);
            this.comboPanelUnit.Name = "comboPanelUnit";
            this.comboPanelUnit.SelectedIndex = -1;
            this.comboPanelUnit.SelectedItem = null;
            this.comboPanelUnit.SelectedValue = null;
            this.comboPanelUnit.Size = new Size(0x110, 0x18);
            this.comboPanelUnit.TabIndex = 1;
            this.checkBoxEnabled.CheckedVarLink = null;
            this.checkBoxEnabled.Location = new Point(8, 0x10);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new Size(0xd8, 0x18);
            this.checkBoxEnabled.TabIndex = 0;
            this.checkBoxEnabled.Text = "checkBoxEnabled";
            this.gearboxGear.Deactivated = false;
            this.gearboxGear.LabelText = "gearboxGear";
            this.gearboxGear.LinkedVar = null;
            this.gearboxGear.Location = new Point(8, 160);
            this.gearboxGear.Name = "gearboxGear";
            this.gearboxGear.ReadOnly = true;
            this.gearboxGear.Size = new Size(0x110, 20);
            this.gearboxGear.TabIndex = 8;
            this.comboPanelAccelerationUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPanelAccelerationUnit.LabelText = "comboPanelAccelerationUnit";
            this.comboPanelAccelerationUnit.LabelWidth = 0x90;
            this.comboPanelAccelerationUnit.LinkedVar = null;
            this.comboPanelAccelerationUnit.Location = new Point(8, 0x80);
            this.comboPanelAccelerationUnit.Name = "comboPanelAccelerationUnit";
            this.comboPanelAccelerationUnit.SelectedIndex = -1;
            this.comboPanelAccelerationUnit.SelectedItem = null;
            this.comboPanelAccelerationUnit.SelectedValue = null;
            this.comboPanelAccelerationUnit.Size = new Size(0x110, 0x18);
            this.comboPanelAccelerationUnit.TabIndex = 6;
            this.comboPanelVelocityUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPanelVelocityUnit.LabelText = "comboPanelVelocityUnit";
            this.comboPanelVelocityUnit.LabelWidth = 0x90;
            this.comboPanelVelocityUnit.LinkedVar = null;
            this.comboPanelVelocityUnit.Location = new Point(8, 0x68);
            this.comboPanelVelocityUnit.Name = "comboPanelVelocityUnit";
            this.comboPanelVelocityUnit.SelectedIndex = -1;
            this.comboPanelVelocityUnit.SelectedItem = null;
            this.comboPanelVelocityUnit.SelectedValue = null;
            this.comboPanelVelocityUnit.Size = new Size(0x110, 0x18);
            this.comboPanelVelocityUnit.TabIndex = 4;
            this.comboPanelPositionUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPanelPositionUnit.LabelText = "comboPanelPositionUnit";
            this.comboPanelPositionUnit.LabelWidth = 0x90;
            this.comboPanelPositionUnit.LinkedVar = null;
            this.comboPanelPositionUnit.Location = new Point(8, 0x50);
            this.comboPanelPositionUnit.Name = "comboPanelPositionUnit";
            this.comboPanelPositionUnit.SelectedIndex = -1;
            this.comboPanelPositionUnit.SelectedItem = null;
            this.comboPanelPositionUnit.SelectedValue = null;
            this.comboPanelPositionUnit.Size = new Size(0x110, 0x18);
            this.comboPanelPositionUnit.TabIndex = 2;
            base.Controls.Add(this.groupBox);
            base.Name = "FactorGroupControl";
            base.Size = new Size(560, 0xd8);
            this.groupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
