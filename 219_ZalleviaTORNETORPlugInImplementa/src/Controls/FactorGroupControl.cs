/*
 * Shows the fieldbus factor settings in one group box: unit and exponent combo panels, gear and
 * factor gearbox panels, an enable check box and a feed constant value. InitSP assigns help
 * bookmarks, translation keys and parameter links, then subscribes to asynchronous changes of the
 * Enabled and Unit parameters. Each change, and the end of InitSP itself, runs UpdateControls,
 * which recomputes which panels are deactivated or read-only from those two values. CleanupSP
 * removes both subscriptions, so it must run after every InitSP to keep the parameters from
 * calling back into a discarded control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Common.Unit;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ClosedLoop;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// Factor group control.
	/// </summary>
	public class FactorGroupControl : CmmpAsUserControl
	{
		/// <summary>
		/// Group box.
		/// </summary>
		private Zallevia.EditorSDK.Forms.GroupBox groupBox;
		/// <summary>
		/// Combo panel position unit.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPositionUnit;
		/// <summary>
		/// Combo panel velocity unit.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelVelocityUnit;
		/// <summary>
		/// Combo panel acceleration unit.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelAccelerationUnit;
		/// <summary>
		/// Gearbox gear.
		/// </summary>
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel gearboxGear;
		/// <summary>
		/// Check box enabled.
		/// </summary>
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnabled;
		/// <summary>
		/// Combo panel unit.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelUnit;
		/// <summary>
		/// Gearbox position.
		/// </summary>
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel gearboxPosition;
		/// <summary>
		/// Gearbox velocity.
		/// </summary>
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel gearboxVelocity;
		/// <summary>
		/// Gearbox acceleration.
		/// </summary>
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel gearboxAcceleration;
		/// <summary>
		/// Value panel feed constant.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFeedConstant;
		/// <summary>
		/// Container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor.
		/// </summary>
		public FactorGroupControl()
		{
			// Only the layout is built here; no parameter is read until InitSP runs.
			InitializeComponent();
		}

		#region Component Designer generated code

		/// <summary>
		/// Initializes components.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelFeedConstant = new ValuePanel();
			this.gearboxAcceleration = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
			this.gearboxVelocity = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
			this.gearboxPosition = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
			this.comboPanelUnit = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.checkBoxEnabled = new Zallevia.EditorSDK.Forms.CheckBox();
			this.gearboxGear = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
			this.comboPanelAccelerationUnit = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelVelocityUnit = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelPositionUnit = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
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
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(560, 224);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "groupBox";
			// 
			// valuePanelFeedConstant
			// 
			this.valuePanelFeedConstant.Command = null;
			this.valuePanelFeedConstant.Editable = false;
			this.valuePanelFeedConstant.LabelText = "valuePanelFeedConstant";
			this.valuePanelFeedConstant.LabelWidth = 147;
			this.valuePanelFeedConstant.LinkedVar = null;
			this.valuePanelFeedConstant.Location = new System.Drawing.Point(8, 192);
			this.valuePanelFeedConstant.MaxValue = 0;
			this.valuePanelFeedConstant.MinValue = 0;
			this.valuePanelFeedConstant.Name = "valuePanelFeedConstant";
			this.valuePanelFeedConstant.Size = new System.Drawing.Size(256, 24);
			this.valuePanelFeedConstant.TabIndex = 9;
			this.valuePanelFeedConstant.TabStop = false;
			this.valuePanelFeedConstant.UnitWidth = 55;
			this.valuePanelFeedConstant.ValueText = "";
			// 
			// gearboxAcceleration
			// 
			this.gearboxAcceleration.Command = null;
			this.gearboxAcceleration.Deactivated = false;
			this.gearboxAcceleration.LabelText = "gearboxAcceleration";
			this.gearboxAcceleration.LinkedVar = null;
			this.gearboxAcceleration.Location = new System.Drawing.Point(280, 136);
			this.gearboxAcceleration.Name = "gearboxAcceleration";
			this.gearboxAcceleration.ReadOnly = true;
			this.gearboxAcceleration.Size = new System.Drawing.Size(272, 20);
			this.gearboxAcceleration.TabIndex = 7;
			// 
			// gearboxVelocity
			// 
			this.gearboxVelocity.Command = null;
			this.gearboxVelocity.Deactivated = false;
			this.gearboxVelocity.LabelText = "gearboxVelocity";
			this.gearboxVelocity.LinkedVar = null;
			this.gearboxVelocity.Location = new System.Drawing.Point(280, 112);
			this.gearboxVelocity.Name = "gearboxVelocity";
			this.gearboxVelocity.ReadOnly = true;
			this.gearboxVelocity.Size = new System.Drawing.Size(272, 20);
			this.gearboxVelocity.TabIndex = 5;
			// 
			// gearboxPosition
			// 
			this.gearboxPosition.Command = null;
			this.gearboxPosition.Deactivated = false;
			this.gearboxPosition.LabelText = "gearboxPosition";
			this.gearboxPosition.LinkedVar = null;
			this.gearboxPosition.Location = new System.Drawing.Point(280, 88);
			this.gearboxPosition.Name = "gearboxPosition";
			this.gearboxPosition.ReadOnly = true;
			this.gearboxPosition.Size = new System.Drawing.Size(272, 20);
			this.gearboxPosition.TabIndex = 3;
			// 
			// comboPanelUnit
			// 
			this.comboPanelUnit.ComboBoxFilter = null;
			this.comboPanelUnit.Command = null;
			this.comboPanelUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelUnit.LabelText = "comboPanelUnit";
			this.comboPanelUnit.LabelWidth = 144;
			this.comboPanelUnit.LinkedVar = null;
			this.comboPanelUnit.Location = new System.Drawing.Point(8, 56);
			this.comboPanelUnit.Name = "comboPanelUnit";
			this.comboPanelUnit.SelectedIndex = -1;
			this.comboPanelUnit.SelectedItem = null;
			this.comboPanelUnit.SelectedValue = null;
			this.comboPanelUnit.Size = new System.Drawing.Size(272, 24);
			this.comboPanelUnit.TabIndex = 1;
			// 
			// checkBoxEnabled
			// 
			this.checkBoxEnabled.CheckedVarLink = null;
			this.checkBoxEnabled.Location = new System.Drawing.Point(8, 24);
			this.checkBoxEnabled.Name = "checkBoxEnabled";
			this.checkBoxEnabled.Size = new System.Drawing.Size(216, 24);
			this.checkBoxEnabled.TabIndex = 0;
			this.checkBoxEnabled.Text = "checkBoxEnabled";
			// 
			// gearboxGear
			// 
			this.gearboxGear.Command = null;
			this.gearboxGear.Deactivated = false;
			this.gearboxGear.LabelText = "gearboxGear";
			this.gearboxGear.LinkedVar = null;
			this.gearboxGear.Location = new System.Drawing.Point(8, 168);
			this.gearboxGear.Name = "gearboxGear";
			this.gearboxGear.ReadOnly = true;
			this.gearboxGear.Size = new System.Drawing.Size(272, 20);
			this.gearboxGear.TabIndex = 8;
			// 
			// comboPanelAccelerationUnit
			// 
			this.comboPanelAccelerationUnit.ComboBoxFilter = null;
			this.comboPanelAccelerationUnit.Command = null;
			this.comboPanelAccelerationUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelAccelerationUnit.LabelText = "comboPanelAccelerationUnit";
			this.comboPanelAccelerationUnit.LabelWidth = 144;
			this.comboPanelAccelerationUnit.LinkedVar = null;
			this.comboPanelAccelerationUnit.Location = new System.Drawing.Point(8, 136);
			this.comboPanelAccelerationUnit.Name = "comboPanelAccelerationUnit";
			this.comboPanelAccelerationUnit.SelectedIndex = -1;
			this.comboPanelAccelerationUnit.SelectedItem = null;
			this.comboPanelAccelerationUnit.SelectedValue = null;
			this.comboPanelAccelerationUnit.Size = new System.Drawing.Size(272, 24);
			this.comboPanelAccelerationUnit.TabIndex = 6;
			// 
			// comboPanelVelocityUnit
			// 
			this.comboPanelVelocityUnit.ComboBoxFilter = null;
			this.comboPanelVelocityUnit.Command = null;
			this.comboPanelVelocityUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelVelocityUnit.LabelText = "comboPanelVelocityUnit";
			this.comboPanelVelocityUnit.LabelWidth = 144;
			this.comboPanelVelocityUnit.LinkedVar = null;
			this.comboPanelVelocityUnit.Location = new System.Drawing.Point(8, 112);
			this.comboPanelVelocityUnit.Name = "comboPanelVelocityUnit";
			this.comboPanelVelocityUnit.SelectedIndex = -1;
			this.comboPanelVelocityUnit.SelectedItem = null;
			this.comboPanelVelocityUnit.SelectedValue = null;
			this.comboPanelVelocityUnit.Size = new System.Drawing.Size(272, 24);
			this.comboPanelVelocityUnit.TabIndex = 4;
			// 
			// comboPanelPositionUnit
			// 
			this.comboPanelPositionUnit.ComboBoxFilter = null;
			this.comboPanelPositionUnit.Command = null;
			this.comboPanelPositionUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelPositionUnit.LabelText = "comboPanelPositionUnit";
			this.comboPanelPositionUnit.LabelWidth = 144;
			this.comboPanelPositionUnit.LinkedVar = null;
			this.comboPanelPositionUnit.Location = new System.Drawing.Point(8, 88);
			this.comboPanelPositionUnit.Name = "comboPanelPositionUnit";
			this.comboPanelPositionUnit.SelectedIndex = -1;
			this.comboPanelPositionUnit.SelectedItem = null;
			this.comboPanelPositionUnit.SelectedValue = null;
			this.comboPanelPositionUnit.Size = new System.Drawing.Size(272, 24);
			this.comboPanelPositionUnit.TabIndex = 2;
			// 
			// FactorGroupControl
			// 
			this.Controls.Add(this.groupBox);
			this.Name = "FactorGroupControl";
			this.Size = new System.Drawing.Size(560, 224);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initialization practice.
		/// </summary>
		protected override void InitSP()
		{
			// help info
			this.comboPanelPositionUnit.HelpInfo.Bookmark = this.comboPanelPositionUnit.LabelTranslationKey;
			// Bookmarks are read from the keys the controls hold at this point, before base.InitSP
			// and before the key assignments below.
			this.comboPanelVelocityUnit.HelpInfo.Bookmark = this.comboPanelVelocityUnit.LabelTranslationKey;
			this.comboPanelAccelerationUnit.HelpInfo.Bookmark = this.comboPanelAccelerationUnit.LabelTranslationKey;
			this.gearboxGear.HelpInfo.Bookmark = this.gearboxGear.LabelTranslationKey;
			this.checkBoxEnabled.HelpInfo.Bookmark = this.checkBoxEnabled.TranslationKey;
			this.comboPanelUnit.HelpInfo.Bookmark = this.comboPanelUnit.LabelTranslationKey;
			this.gearboxPosition.HelpInfo.Bookmark = this.gearboxPosition.LabelTranslationKey;
			this.gearboxVelocity.HelpInfo.Bookmark = this.gearboxVelocity.LabelTranslationKey;
			this.gearboxAcceleration.HelpInfo.Bookmark = this.gearboxAcceleration.LabelTranslationKey;
			this.valuePanelFeedConstant.HelpInfo.Bookmark = this.valuePanelFeedConstant.LabelTranslationKey;

			base.InitSP();

			// TranslationKey
			this.groupBox.TranslationKey = Translations.FactorGroupTitle.ID;
			// These keys replace the designer placeholder texts such as "comboPanelPositionUnit".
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

			// Link vars
			this.comboPanelPositionUnit.ValueVar = Params.CmmpAs.Controller.FieldBus.Factors.ExponentPosition.FullName;
			// Each panel writes to and reads from the parameter named by FullName.
			this.comboPanelVelocityUnit.ValueVar = Params.CmmpAs.Controller.FieldBus.Factors.ExponentVelocity.FullName;
			this.comboPanelAccelerationUnit.ValueVar = Params.CmmpAs.Controller.FieldBus.Factors.ExponentAcceleration.FullName;
			// The gear takes motor as numerator and shaft as denominator, the reverse of the
			// position, velocity and acceleration factors below.
			this.gearboxGear.NumeratorValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Gear.Motor.FullName;
			this.gearboxGear.DenominatorValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Gear.Shaft.FullName;
			this.checkBoxEnabled.CheckedVar = Params.CmmpAs.Controller.FieldBus.Factors.Enabled.FullName;
			this.comboPanelUnit.ValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Unit.FullName;
			this.gearboxPosition.NumeratorValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Position.Shaft.FullName;
			this.gearboxPosition.DenominatorValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Position.Motor.FullName;
			this.gearboxVelocity.NumeratorValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Velocity.Shaft.FullName;
			this.gearboxVelocity.DenominatorValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Velocity.Motor.FullName;
			this.gearboxAcceleration.NumeratorValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Acceleration.Shaft.FullName;
			this.gearboxAcceleration.DenominatorValueVar = Params.CmmpAs.Controller.FieldBus.Factors.Acceleration.Motor.FullName;

			// The feed constant shows the DisplayRatio parameter, formatted by the
			// "FeedConstantReal" unit type.
			this.valuePanelFeedConstant.ValueVar = Params.CmmpAs.Configuration.FeedConstantReal.DisplayRatio.FullName;
			this.valuePanelFeedConstant.UnitType = "FeedConstantReal";

			// Other
			this.gearboxPosition.MaxDigits = 0;
			// The three factor gearboxes get a MaxDigits of 0; the gear gearbox keeps its default.
			this.gearboxVelocity.MaxDigits = 0;
			this.gearboxAcceleration.MaxDigits = 0;

			// These events may be raised off the UI thread, which is why UpdateControls marshals
			// itself.
			Params.CmmpAs.Controller.FieldBus.Factors.Enabled.AsyncValueChanged += new EventHandler(Enabled_ValueChanged);
			Params.CmmpAs.Controller.FieldBus.Factors.Unit.AsyncValueChanged += new EventHandler(Unit_ValueChanged);

			// Sets the initial panel states from the current parameter values, since no change
			// event has fired yet.
			UpdateControls();
		}

		/// <summary>
		/// Cleanup practice.
		/// </summary>
		protected override void CleanupSP()
		{
			// A new delegate instance still removes the earlier one, because delegates compare
			// equal by target and method.
			Params.CmmpAs.Controller.FieldBus.Factors.Enabled.AsyncValueChanged -= new EventHandler(Enabled_ValueChanged);
			Params.CmmpAs.Controller.FieldBus.Factors.Unit.AsyncValueChanged -= new EventHandler(Unit_ValueChanged);

			base.CleanupSP();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container holding the group box is released only on explicit disposal, not on
			// finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Handle unit value changed.
		/// </summary>
		private void Unit_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Handle enabled value changed.
		/// </summary>
		private void Enabled_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Update controls after value changes.
		/// </summary>
		private void UpdateControls()
		{
			// On a worker thread the method re-queues itself onto the form's UI thread and
			// returns; without a parent form it runs on the calling thread.
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(UpdateControls));
				return;
			}

			// Without a service provider the panels keep their current states.
			if (this.ServiceProvider != null)
			{
				bool disabled = !Params.CmmpAs.Controller.FieldBus.Factors.Enabled.Value;
				// The Unit value is compared as an integer against 15, 3 and 4.
				int unit = (int)Params.CmmpAs.Controller.FieldBus.Factors.Unit.Value;
				bool overrideDisabled = (unit == 15);

				// Unit 3 or 4 counts as custom and only affects the feed constant panel.
				bool isCustom = (unit == 4 || unit == 3);

				// Only the Enabled flag controls the unit selector, so the unit can still be
				// changed while the other editors are locked.
				this.comboPanelUnit.Deactivated = disabled;

				// The exponent combo panels are deactivated when factors are disabled or the unit
				// is 15.
				this.comboPanelPositionUnit.Deactivated = (disabled ? true : overrideDisabled);
				this.comboPanelVelocityUnit.Deactivated = (disabled ? true : overrideDisabled);
				this.comboPanelAccelerationUnit.Deactivated = (disabled ? true : overrideDisabled);

				this.gearboxGear.Deactivated = (disabled ? true : overrideDisabled);

				// This is true when disabled or unit is 15, and otherwise equals isCustom. For
				// example, enabled with unit 4 gives true, enabled with unit 2 gives false, and
				// enabled with unit 15 gives true.
				this.valuePanelFeedConstant.Deactivated = (!(!disabled && !overrideDisabled) ? true : isCustom);

				// Factor gearboxes are read-only for every unit except 15. With unit 15 they
				// follow the Enabled flag, so enabled with unit 15 makes them editable while the
				// exponent combos and gear are deactivated.
				this.gearboxPosition.ReadOnly = (!overrideDisabled ? true : disabled);
				this.gearboxVelocity.ReadOnly = (!overrideDisabled ? true : disabled);
				this.gearboxAcceleration.ReadOnly = (!overrideDisabled ? true : disabled);
			}
		}
	}
}
