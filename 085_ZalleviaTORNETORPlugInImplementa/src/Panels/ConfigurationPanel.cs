/*
 * Shows and binds the configuration of one drive axis: a controller group, a motor group and an
 * axis group, each with a picture. The configuring constructor picks the single-axis or
 * double-axis controller group and sets translation keys and help bookmarks. InitSP binds the
 * controls to Params variables for AxisIndex, subscribes to change events and runs every Update
 * method once. CleanupSP removes the same subscriptions. The change handlers move work onto the UI
 * thread through ParentForm.BeginInvoke, then refresh the images, gear, limit switch and buttons.
 * The selection buttons send commands through the ServiceProvider, and single-axis pages supply
 * their own CommunicationAdapter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
	/// <summary>
	/// Configuration panel for single and double axis types.
	/// </summary>
	internal class ConfigurationPanel : AxisPage
	{
		#region Controls

		private Zallevia.EditorSDK.Forms.IndexedPictureBox axisPictureBox;
		private Zallevia.EditorSDK.Forms.Button buttonSelectAxis;
		private Zallevia.EditorSDK.Forms.Button buttonSelectMotor;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxBrake;
		/// <summary>
		/// Hidden by the constructor when the configuration does not support load voltage.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelLoadVoltage;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelOptionSlot;
		/// <summary>
		/// Owns the designer-created components, which Dispose releases.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.IndexedPictureBox controllerPictureBox;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxAxis;
		/// <summary>
		/// Exactly one of the two controller group boxes is made visible by the configuring
		/// constructor; both sit at the same location.
		/// </summary>
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerDoubleAxis;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSingleAxis;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxMotor;
		private Zallevia.EditorSDK.Forms.Label labelBrake;
		private Zallevia.EditorSDK.Forms.IndexedPictureBox motorPictureBox;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAxisDescription;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelControllerName;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorGear;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorDescription;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSubSystem;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelLimitSwitchType;
		/// <summary>
		/// Read-only; UpdateExternalGear switches it between active and deactivated.
		/// </summary>
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.Gearbox gearboxExternal;
		private Zallevia.EditorSDK.Forms.Label labelExternalGear;
		private Zallevia.EditorSDK.Forms.Label labelParallelMount;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxParallelMount;

		#endregion

		/// <summary>
		/// Dispose all objects created in this (not the base classes).
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here; base.Dispose still runs on both paths.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Win Form Designer generated code

		/// <summary>
		/// Required method for Designer support. This method is generated. 
		/// So do not change that part.
		/// You will loose all your changes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.motorPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.controllerPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.axisPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.checkBoxBrake = new Zallevia.EditorSDK.Forms.CheckBox();
			this.buttonSelectMotor = new Zallevia.EditorSDK.Forms.Button();
			this.buttonSelectAxis = new Zallevia.EditorSDK.Forms.Button();
			this.valuePanelMotorGear = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelMotorDescription = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxControllerSingleAxis = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.comboPanelLoadVoltage = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelOptionSlot = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.valuePanelControllerName = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxMotor = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelBrake = new Zallevia.EditorSDK.Forms.Label();
			this.groupBoxAxis = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelParallelMount = new Zallevia.EditorSDK.Forms.Label();
			this.checkBoxParallelMount = new Zallevia.EditorSDK.Forms.CheckBox();
			this.labelExternalGear = new Zallevia.EditorSDK.Forms.Label();
			this.gearboxExternal = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.Gearbox();
			this.valuePanelLimitSwitchType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelAxisDescription = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxControllerDoubleAxis = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelSubSystem = new Zallevia.EditorSDK.Forms.ValuePanel();
			((System.ComponentModel.ISupportInitialize)(this.motorPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axisPictureBox)).BeginInit();
			this.groupBoxControllerSingleAxis.SuspendLayout();
			this.groupBoxMotor.SuspendLayout();
			this.groupBoxAxis.SuspendLayout();
			this.groupBoxControllerDoubleAxis.SuspendLayout();
			this.SuspendLayout();
			// 
			// motorPictureBox
			// 
			this.motorPictureBox.BackColor = System.Drawing.Color.White;
			this.motorPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.motorPictureBox.Location = new System.Drawing.Point(542, 126);
			this.motorPictureBox.Name = "motorPictureBox";
			this.motorPictureBox.Size = new System.Drawing.Size(170, 108);
			this.motorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.motorPictureBox.TabIndex = 6;
			this.motorPictureBox.TabStop = false;
			// 
			// controllerPictureBox
			// 
			this.controllerPictureBox.BackColor = System.Drawing.Color.White;
			this.controllerPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.controllerPictureBox.Location = new System.Drawing.Point(542, 12);
			this.controllerPictureBox.Name = "controllerPictureBox";
			this.controllerPictureBox.Size = new System.Drawing.Size(170, 108);
			this.controllerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.controllerPictureBox.TabIndex = 6;
			this.controllerPictureBox.TabStop = false;
			// 
			// axisPictureBox
			// 
			this.axisPictureBox.BackColor = System.Drawing.Color.White;
			this.axisPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.axisPictureBox.Location = new System.Drawing.Point(542, 240);
			this.axisPictureBox.Name = "axisPictureBox";
			this.axisPictureBox.Size = new System.Drawing.Size(170, 118);
			this.axisPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.axisPictureBox.TabIndex = 6;
			this.axisPictureBox.TabStop = false;
			// 
			// checkBoxBrake
			// 
			this.checkBoxBrake.CheckedVarLink = null;
			this.checkBoxBrake.Enabled = false;
			this.checkBoxBrake.Location = new System.Drawing.Point(149, 79);
			this.checkBoxBrake.Name = "checkBoxBrake";
			this.checkBoxBrake.Size = new System.Drawing.Size(104, 24);
			this.checkBoxBrake.TabIndex = 25;
			this.checkBoxBrake.Translate = false;
			// 
			// buttonSelectMotor
			// 
			this.buttonSelectMotor.Command = null;
			this.buttonSelectMotor.Location = new System.Drawing.Point(415, 19);
			this.buttonSelectMotor.MouseDownCommand = null;
			this.buttonSelectMotor.MouseUpCommand = null;
			this.buttonSelectMotor.Name = "buttonSelectMotor";
			this.buttonSelectMotor.Size = new System.Drawing.Size(100, 23);
			this.buttonSelectMotor.TabIndex = 72;
			this.buttonSelectMotor.Text = "buttonSelectMotor";
			this.buttonSelectMotor.Click += new System.EventHandler(this.ButtonSelectMotorClick);
			// 
			// buttonSelectAxis
			// 
			this.buttonSelectAxis.Command = null;
			this.buttonSelectAxis.Location = new System.Drawing.Point(415, 19);
			this.buttonSelectAxis.MouseDownCommand = null;
			this.buttonSelectAxis.MouseUpCommand = null;
			this.buttonSelectAxis.Name = "buttonSelectAxis";
			this.buttonSelectAxis.Size = new System.Drawing.Size(100, 23);
			this.buttonSelectAxis.TabIndex = 73;
			this.buttonSelectAxis.Text = "buttonSelectAxis";
			this.buttonSelectAxis.Click += new System.EventHandler(this.ButtonSelectAxisClick);
			// 
			// valuePanelMotorGear
			// 
			this.valuePanelMotorGear.Command = null;
			this.valuePanelMotorGear.DisplayFormat.ReadOnly = false;
			this.valuePanelMotorGear.Editable = false;
			this.valuePanelMotorGear.EditFormat.ReadOnly = false;
			this.valuePanelMotorGear.EnumBinding = true;
			this.valuePanelMotorGear.LabelText = "valuePanelMotorGear";
			this.valuePanelMotorGear.LabelWidth = 144;
			this.valuePanelMotorGear.LinkedVar = null;
			this.valuePanelMotorGear.Location = new System.Drawing.Point(6, 49);
			this.valuePanelMotorGear.MaxValue = 0;
			this.valuePanelMotorGear.MinValue = 0;
			this.valuePanelMotorGear.Name = "valuePanelMotorGear";
			this.valuePanelMotorGear.Size = new System.Drawing.Size(408, 24);
			this.valuePanelMotorGear.TabIndex = 74;
			this.valuePanelMotorGear.TabStop = false;
			this.valuePanelMotorGear.UnitTranslate = false;
			this.valuePanelMotorGear.UnitWidth = 20;
			this.valuePanelMotorGear.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelMotorGear.ValueIgnoreTranslationError = true;
			this.valuePanelMotorGear.ValueText = "";
			this.valuePanelMotorGear.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// valuePanelMotorDescription
			// 
			this.valuePanelMotorDescription.Command = null;
			this.valuePanelMotorDescription.DisplayFormat.ReadOnly = false;
			this.valuePanelMotorDescription.Editable = false;
			this.valuePanelMotorDescription.EditFormat.ReadOnly = false;
			this.valuePanelMotorDescription.LabelText = "valuePanelMotorDescription";
			this.valuePanelMotorDescription.LabelWidth = 144;
			this.valuePanelMotorDescription.LinkedVar = null;
			this.valuePanelMotorDescription.Location = new System.Drawing.Point(6, 19);
			this.valuePanelMotorDescription.MaxValue = 0;
			this.valuePanelMotorDescription.MinValue = 0;
			this.valuePanelMotorDescription.Name = "valuePanelMotorDescription";
			this.valuePanelMotorDescription.Size = new System.Drawing.Size(408, 24);
			this.valuePanelMotorDescription.TabIndex = 75;
			this.valuePanelMotorDescription.TabStop = false;
			this.valuePanelMotorDescription.UnitTranslate = false;
			this.valuePanelMotorDescription.UnitWidth = 20;
			this.valuePanelMotorDescription.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelMotorDescription.ValueText = "";
			this.valuePanelMotorDescription.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelMotorDescription.ValueTranslate = false;
			// 
			// groupBoxControllerSingleAxis
			// 
			this.groupBoxControllerSingleAxis.ComponentsEnabled = true;
			this.groupBoxControllerSingleAxis.Controls.Add(this.comboPanelLoadVoltage);
			this.groupBoxControllerSingleAxis.Controls.Add(this.comboPanelOptionSlot);
			this.groupBoxControllerSingleAxis.Controls.Add(this.valuePanelControllerName);
			this.groupBoxControllerSingleAxis.Location = new System.Drawing.Point(8, 8);
			this.groupBoxControllerSingleAxis.Name = "groupBoxControllerSingleAxis";
			this.groupBoxControllerSingleAxis.Size = new System.Drawing.Size(528, 108);
			this.groupBoxControllerSingleAxis.TabIndex = 76;
			this.groupBoxControllerSingleAxis.TabStop = false;
			this.groupBoxControllerSingleAxis.Text = "groupBoxControllerSingleAxis";
			this.groupBoxControllerSingleAxis.TranslationKey = null;
			// 
			// comboPanelLoadVoltage
			// 
			this.comboPanelLoadVoltage.ComboBoxFilter = null;
			this.comboPanelLoadVoltage.Command = null;
			this.comboPanelLoadVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelLoadVoltage.LabelText = "comboPanelLoadVoltage";
			this.comboPanelLoadVoltage.LabelWidth = 144;
			this.comboPanelLoadVoltage.LinkedVar = null;
			this.comboPanelLoadVoltage.Location = new System.Drawing.Point(6, 79);
			this.comboPanelLoadVoltage.Name = "comboPanelLoadVoltage";
			this.comboPanelLoadVoltage.SelectedIndex = -1;
			this.comboPanelLoadVoltage.SelectedItem = null;
			this.comboPanelLoadVoltage.SelectedValue = null;
			this.comboPanelLoadVoltage.Size = new System.Drawing.Size(400, 24);
			this.comboPanelLoadVoltage.TabIndex = 28;
			// 
			// comboPanelOptionSlot
			// 
			this.comboPanelOptionSlot.ComboBoxFilter = null;
			this.comboPanelOptionSlot.Command = null;
			this.comboPanelOptionSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelOptionSlot.LabelText = "comboPanelOptionSlot";
			this.comboPanelOptionSlot.LabelWidth = 144;
			this.comboPanelOptionSlot.LinkedVar = null;
			this.comboPanelOptionSlot.Location = new System.Drawing.Point(6, 49);
			this.comboPanelOptionSlot.Name = "comboPanelOptionSlot";
			this.comboPanelOptionSlot.SelectedIndex = -1;
			this.comboPanelOptionSlot.SelectedItem = null;
			this.comboPanelOptionSlot.SelectedValue = null;
			this.comboPanelOptionSlot.Size = new System.Drawing.Size(400, 24);
			this.comboPanelOptionSlot.TabIndex = 27;
			// 
			// valuePanelControllerName
			// 
			this.valuePanelControllerName.AutoHeight = true;
			this.valuePanelControllerName.Command = null;
			this.valuePanelControllerName.DisplayFormat.ReadOnly = false;
			this.valuePanelControllerName.Editable = false;
			this.valuePanelControllerName.EditFormat.ReadOnly = false;
			this.valuePanelControllerName.EnumBinding = true;
			this.valuePanelControllerName.LabelText = "valuePanelControllerName";
			this.valuePanelControllerName.LabelWidth = 144;
			this.valuePanelControllerName.LinkedVar = null;
			this.valuePanelControllerName.Location = new System.Drawing.Point(6, 19);
			this.valuePanelControllerName.MaxValue = 0;
			this.valuePanelControllerName.MinValue = 0;
			this.valuePanelControllerName.Name = "valuePanelControllerName";
			this.valuePanelControllerName.ShowUnit = false;
			this.valuePanelControllerName.Size = new System.Drawing.Size(384, 20);
			this.valuePanelControllerName.TabIndex = 26;
			this.valuePanelControllerName.TabStop = false;
			this.valuePanelControllerName.UnitTranslate = false;
			this.valuePanelControllerName.UnitWidth = 40;
			this.valuePanelControllerName.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelControllerName.ValueText = "";
			this.valuePanelControllerName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// groupBoxMotor
			// 
			this.groupBoxMotor.ComponentsEnabled = true;
			this.groupBoxMotor.Controls.Add(this.labelBrake);
			this.groupBoxMotor.Controls.Add(this.valuePanelMotorDescription);
			this.groupBoxMotor.Controls.Add(this.checkBoxBrake);
			this.groupBoxMotor.Controls.Add(this.buttonSelectMotor);
			this.groupBoxMotor.Controls.Add(this.valuePanelMotorGear);
			this.groupBoxMotor.Location = new System.Drawing.Point(8, 122);
			this.groupBoxMotor.Name = "groupBoxMotor";
			this.groupBoxMotor.Size = new System.Drawing.Size(528, 112);
			this.groupBoxMotor.TabIndex = 77;
			this.groupBoxMotor.TabStop = false;
			this.groupBoxMotor.Text = "groupBoxMotor";
			this.groupBoxMotor.TranslationKey = null;
			// 
			// labelBrake
			// 
			this.labelBrake.DisplayFormat.ReadOnly = false;
			this.labelBrake.Location = new System.Drawing.Point(167, 79);
			this.labelBrake.Name = "labelBrake";
			this.labelBrake.Size = new System.Drawing.Size(123, 23);
			this.labelBrake.TabIndex = 79;
			this.labelBrake.Text = "labelBrake";
			this.labelBrake.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelBrake.TextVarLink = null;
			// 
			// groupBoxAxis
			// 
			this.groupBoxAxis.ComponentsEnabled = true;
			this.groupBoxAxis.Controls.Add(this.labelParallelMount);
			this.groupBoxAxis.Controls.Add(this.checkBoxParallelMount);
			this.groupBoxAxis.Controls.Add(this.labelExternalGear);
			this.groupBoxAxis.Controls.Add(this.gearboxExternal);
			this.groupBoxAxis.Controls.Add(this.valuePanelLimitSwitchType);
			this.groupBoxAxis.Controls.Add(this.valuePanelAxisDescription);
			this.groupBoxAxis.Controls.Add(this.buttonSelectAxis);
			this.groupBoxAxis.Location = new System.Drawing.Point(8, 236);
			this.groupBoxAxis.Name = "groupBoxAxis";
			this.groupBoxAxis.Size = new System.Drawing.Size(528, 136);
			this.groupBoxAxis.TabIndex = 78;
			this.groupBoxAxis.TabStop = false;
			this.groupBoxAxis.Text = "groupBoxAxis";
			this.groupBoxAxis.TranslationKey = null;
			// 
			// labelParallelMount
			// 
			this.labelParallelMount.AutoSize = true;
			this.labelParallelMount.DisplayFormat.ReadOnly = false;
			this.labelParallelMount.Location = new System.Drawing.Point(167, 109);
			this.labelParallelMount.Name = "labelParallelMount";
			this.labelParallelMount.Size = new System.Drawing.Size(93, 13);
			this.labelParallelMount.TabIndex = 105;
			this.labelParallelMount.Text = "labelParallelMount";
			this.labelParallelMount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelParallelMount.TextVarLink = null;
			// 
			// checkBoxParallelMount
			// 
			this.checkBoxParallelMount.CheckedVarLink = null;
			this.checkBoxParallelMount.Enabled = false;
			this.checkBoxParallelMount.Location = new System.Drawing.Point(149, 106);
			this.checkBoxParallelMount.Name = "checkBoxParallelMount";
			this.checkBoxParallelMount.Size = new System.Drawing.Size(104, 24);
			this.checkBoxParallelMount.TabIndex = 104;
			this.checkBoxParallelMount.Translate = false;
			// 
			// labelExternalGear
			// 
			this.labelExternalGear.DisplayFormat.ReadOnly = false;
			this.labelExternalGear.Location = new System.Drawing.Point(6, 78);
			this.labelExternalGear.Name = "labelExternalGear";
			this.labelExternalGear.Size = new System.Drawing.Size(144, 23);
			this.labelExternalGear.TabIndex = 102;
			this.labelExternalGear.Text = "labelExternalGear";
			this.labelExternalGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelExternalGear.TextVarLink = null;
			// 
			// gearboxExternal
			// 
			this.gearboxExternal.Command = null;
			this.gearboxExternal.Deactivated = false;
			this.gearboxExternal.LinkedVar = null;
			this.gearboxExternal.Location = new System.Drawing.Point(149, 79);
			this.gearboxExternal.Name = "gearboxExternal";
			this.gearboxExternal.ReadOnly = true;
			this.gearboxExternal.Size = new System.Drawing.Size(125, 20);
			this.gearboxExternal.TabIndex = 101;
			// 
			// valuePanelLimitSwitchType
			// 
			this.valuePanelLimitSwitchType.Command = null;
			this.valuePanelLimitSwitchType.DisplayFormat.ReadOnly = false;
			this.valuePanelLimitSwitchType.Editable = false;
			this.valuePanelLimitSwitchType.EditFormat.ReadOnly = false;
			this.valuePanelLimitSwitchType.EnumBinding = true;
			this.valuePanelLimitSwitchType.LabelText = "valuePanelLimitSwitchType";
			this.valuePanelLimitSwitchType.LabelWidth = 144;
			this.valuePanelLimitSwitchType.LinkedVar = null;
			this.valuePanelLimitSwitchType.Location = new System.Drawing.Point(6, 49);
			this.valuePanelLimitSwitchType.MaxValue = 0;
			this.valuePanelLimitSwitchType.MinValue = 0;
			this.valuePanelLimitSwitchType.Name = "valuePanelLimitSwitchType";
			this.valuePanelLimitSwitchType.Size = new System.Drawing.Size(408, 24);
			this.valuePanelLimitSwitchType.TabIndex = 103;
			this.valuePanelLimitSwitchType.TabStop = false;
			this.valuePanelLimitSwitchType.UnitWidth = 20;
			this.valuePanelLimitSwitchType.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelLimitSwitchType.ValueText = "";
			this.valuePanelLimitSwitchType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// valuePanelAxisDescription
			// 
			this.valuePanelAxisDescription.Command = null;
			this.valuePanelAxisDescription.DisplayFormat.ReadOnly = false;
			this.valuePanelAxisDescription.Editable = false;
			this.valuePanelAxisDescription.EditFormat.ReadOnly = false;
			this.valuePanelAxisDescription.LabelText = "valuePanelAxisDescription";
			this.valuePanelAxisDescription.LabelWidth = 144;
			this.valuePanelAxisDescription.LinkedVar = null;
			this.valuePanelAxisDescription.Location = new System.Drawing.Point(6, 19);
			this.valuePanelAxisDescription.MaxValue = 0;
			this.valuePanelAxisDescription.MinValue = 0;
			this.valuePanelAxisDescription.Name = "valuePanelAxisDescription";
			this.valuePanelAxisDescription.Size = new System.Drawing.Size(408, 24);
			this.valuePanelAxisDescription.TabIndex = 0;
			this.valuePanelAxisDescription.TabStop = false;
			this.valuePanelAxisDescription.UnitWidth = 20;
			this.valuePanelAxisDescription.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelAxisDescription.ValueText = "";
			this.valuePanelAxisDescription.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelAxisDescription.ValueTranslate = false;
			// 
			// groupBoxControllerDoubleAxis
			// 
			this.groupBoxControllerDoubleAxis.ComponentsEnabled = true;
			this.groupBoxControllerDoubleAxis.Controls.Add(this.valuePanelSubSystem);
			this.groupBoxControllerDoubleAxis.Location = new System.Drawing.Point(8, 8);
			this.groupBoxControllerDoubleAxis.Name = "groupBoxControllerDoubleAxis";
			this.groupBoxControllerDoubleAxis.Size = new System.Drawing.Size(528, 112);
			this.groupBoxControllerDoubleAxis.TabIndex = 84;
			this.groupBoxControllerDoubleAxis.TabStop = false;
			this.groupBoxControllerDoubleAxis.Text = "groupBoxControllerDoubleAxis";
			this.groupBoxControllerDoubleAxis.TranslationKey = null;
			// 
			// valuePanelSubSystem
			// 
			this.valuePanelSubSystem.Command = null;
			this.valuePanelSubSystem.DisplayFormat.ReadOnly = false;
			this.valuePanelSubSystem.Editable = false;
			this.valuePanelSubSystem.EditFormat.ReadOnly = false;
			this.valuePanelSubSystem.LabelText = "valuePanelSubSystem";
			this.valuePanelSubSystem.LabelWidth = 144;
			this.valuePanelSubSystem.LinkedVar = null;
			this.valuePanelSubSystem.Location = new System.Drawing.Point(6, 19);
			this.valuePanelSubSystem.MaxValue = 0;
			this.valuePanelSubSystem.MinValue = 0;
			this.valuePanelSubSystem.Name = "valuePanelSubSystem";
			this.valuePanelSubSystem.Size = new System.Drawing.Size(408, 24);
			this.valuePanelSubSystem.TabIndex = 22;
			this.valuePanelSubSystem.TabStop = false;
			this.valuePanelSubSystem.UnitTranslate = false;
			this.valuePanelSubSystem.UnitWidth = 20;
			this.valuePanelSubSystem.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelSubSystem.ValueText = "";
			this.valuePanelSubSystem.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelSubSystem.ValueTranslate = false;
			// 
			// ConfigurationPanel
			// 
			this.Controls.Add(this.groupBoxControllerDoubleAxis);
			this.Controls.Add(this.groupBoxAxis);
			this.Controls.Add(this.groupBoxMotor);
			this.Controls.Add(this.groupBoxControllerSingleAxis);
			this.Controls.Add(this.controllerPictureBox);
			this.Controls.Add(this.motorPictureBox);
			this.Controls.Add(this.axisPictureBox);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ConfigurationPanel";
			this.Size = new System.Drawing.Size(1437, 760);
			((System.ComponentModel.ISupportInitialize)(this.motorPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axisPictureBox)).EndInit();
			this.groupBoxControllerSingleAxis.ResumeLayout(false);
			this.groupBoxMotor.ResumeLayout(false);
			this.groupBoxAxis.ResumeLayout(false);
			this.groupBoxAxis.PerformLayout();
			this.groupBoxControllerDoubleAxis.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Builds the controls only, with no translation keys, bookmarks or single/double-axis
		/// visibility.
		/// </summary>
		public ConfigurationPanel()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Configuring constructor used at run time; the base receives the configuration before the
		/// controls are built.
		/// </summary>
		public ConfigurationPanel(ConfigurationPanelConfiguration configuration)
			: base(configuration)
		{
			InitializeComponent();

			SetTranslationKeys();
			// Must follow SetTranslationKeys, because SetBookmarks copies the translation keys
			// into the help bookmarks.
			SetBookmarks();

			// Only the visibility changes; InitSP still binds this combo to LoadVoltage.
			if (configuration.LoadVoltageSupported == false)
			{
				this.comboPanelLoadVoltage.Visible = false;
			}

			// Double-axis pages show the subsystem text in place of the controller name, option
			// slot and load voltage.
			this.groupBoxControllerDoubleAxis.Visible = configuration.DoubleAxis;
			this.groupBoxControllerSingleAxis.Visible = !configuration.DoubleAxis;
			this.controllerPictureBox.Image = configuration.ControllerPicture;
		}

		#endregion

		#region ServiceProvider

		/// <summary>
		/// Calls the base first, then binds the controls to the variables of this page's axis,
		/// subscribes to change events and refreshes every dependent control once.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			// Set data bindings
			valuePanelMotorDescription.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Motor.Description;
			// Also rebound or cleared later by UpdateMotor, depending on whether a motor is
			// configured.
			checkBoxBrake.CheckedVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Motor.IsBrakeInstalled;
			valuePanelMotorGear.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Motor.Gear.Name;
			valuePanelAxisDescription.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Axis.Description;
			valuePanelControllerName.ValueVarLink = Params.Cmmx.Configuration.ControllerType;
			// The option slot filter below is also built for slot 0, matching this binding.
			comboPanelOptionSlot.ValueVarLink = Params.Cmmx.Configuration.OptionSlot0;
			comboPanelLoadVoltage.ValueVarLink = Params.Cmmx.Configuration.Controller.LoadVoltage;
			checkBoxParallelMount.CheckedVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Axis.ParallelMount;
			valuePanelLimitSwitchType.ValueVarLink = Params.Cmmx.Axis[AxisIndex].LimitSettings.SwitchType;

			gearboxExternal.NumeratorValueVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Axis.ExternalGear.Factor.Numerator;
			gearboxExternal.DenominatorValueVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Axis.ExternalGear.Factor.Denominator;

			// Read-Only-Binding
			comboPanelOptionSlot.EnabledVarLink = Params.Drives.Device.Status.Offline;
			// Both combos stay enabled only while the device reports Offline.
			comboPanelLoadVoltage.EnabledVarLink = Params.Drives.Device.Status.Offline;

			// Set ComboPanel filter
			comboPanelOptionSlot.ComboBoxFilter = new OptionSlotFilter(0);

			// Register events
			ServiceProvider.TransTable.LanguageChanged +=
				TransTableLanguageChanged;
			// Online and ExternalGear.Present use ValueChanged, while IsConfigured and Id use
			// AsyncValueChanged; the handlers for the async events or the Update methods they call
			// marshal to the UI thread.
			Params.Drives.Device.Status.Online.ValueChanged +=
				OnlineValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Motor.IsConfigured.AsyncValueChanged +=
				MotorIsConfiguredValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Axis.IsConfigured.AsyncValueChanged +=
				AxisIsConfiguredValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Motor.Id.AsyncValueChanged +=
				MotorIdValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Axis.Id.AsyncValueChanged +=
				AxisIdValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Axis.ExternalGear.Present.ValueChanged +=
				ExternalGearPresentValueChanged;

			// The handlers fire only on changes, so the current state is applied once here.
			UpdateButtons();
			UpdateMotor();
			UpdateAxisImage();
			UpdateMotorTypeImage();
			UpdateLimitSwitch();
			UpdateExternalGear();
			UpdateSubSystemText();
		}

		/// <summary>
		/// Removes each subscription made in InitSP; a handler added there must also be removed
		/// here. Base cleanup runs last.
		/// </summary>
		protected override void CleanupSP()
		{
			// De-register events
			ServiceProvider.TransTable.LanguageChanged -=
				TransTableLanguageChanged;
			Params.Drives.Device.Status.Online.ValueChanged -=
				OnlineValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Motor.IsConfigured.AsyncValueChanged -=
				MotorIsConfiguredValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Axis.IsConfigured.AsyncValueChanged -=
				AxisIsConfiguredValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Motor.Id.AsyncValueChanged -=
				MotorIdValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Axis.Id.AsyncValueChanged -=
				AxisIdValueChanged;
			Params.Cmmx.Axis[AxisIndex].Configuration.Axis.ExternalGear.Present.ValueChanged -=
				ExternalGearPresentValueChanged;

			base.CleanupSP();
		}

		/// <summary>
		/// Label keys drive the displayed text and also become help bookmarks in SetBookmarks.
		/// </summary>
		protected void SetTranslationKeys()
		{
			valuePanelMotorDescription.LabelTranslationKey = Translations.ConfigurationMotorType.ID;
			valuePanelAxisDescription.LabelTranslationKey = Translations.ConfigurationAxisType.ID;
			valuePanelSubSystem.LabelTranslationKey = Translations.ConfigurationSubSystem.ID;
			valuePanelMotorGear.LabelTranslationKey = Translations.ConfigurationGearbox.ID;
			valuePanelControllerName.LabelTranslationKey = Translations.ConfigurationController.ID;
			valuePanelLimitSwitchType.LabelTranslationKey = Translations.ConfigurationSwitchType.ID;
			comboPanelLoadVoltage.LabelTranslationKey = Translations.ConfigurationLoadVoltage.ID;
			labelBrake.TranslationKey = Translations.ConfigurationBrake.ID;
			labelExternalGear.TranslationKey = Translations.ConfigurationExternalGear.ID;
			labelParallelMount.TranslationKey = Translations.ConfigurationParallelMountCheckBox.ID;
			groupBoxControllerDoubleAxis.TranslationKey = Translations.ConfigurationControllerGroupBox.ID;
			// Both controller group boxes share one key, since only one is visible.
			groupBoxControllerSingleAxis.TranslationKey = Translations.ConfigurationControllerGroupBox.ID;
			groupBoxMotor.TranslationKey = Translations.ConfigurationSelectedMotorGroupBox.ID;
			groupBoxAxis.TranslationKey = Translations.ConfigurationSelectedAxisGroupBox.ID;
			buttonSelectMotor.TranslationKey = Translations.ConfigurationTypeSelect.ID;
			buttonSelectAxis.TranslationKey = Translations.ConfigurationTypeSelect.ID;
			comboPanelOptionSlot.LabelTranslationKey = Translations.ConfigurationOptionSlot.ID;
			comboPanelLoadVoltage.LabelTranslationKey = Translations.ConfigurationLoadVoltage.ID;
		}

		/// <summary>
		/// The help file is named after the runtime type, and most bookmarks reuse the label
		/// translation key of the matching control.
		/// </summary>
		protected void SetBookmarks()
		{
			HelpInfo.HelpFile = GetType().Name;

			motorPictureBox.HelpInfo.Bookmark = valuePanelMotorDescription.LabelTranslationKey;
			// The controller picture uses the subsystem key, the same bookmark as
			// valuePanelSubSystem.
			controllerPictureBox.HelpInfo.Bookmark = valuePanelSubSystem.LabelTranslationKey;

			valuePanelMotorDescription.HelpInfo.Bookmark = valuePanelMotorDescription.LabelTranslationKey;
			valuePanelAxisDescription.HelpInfo.Bookmark = valuePanelAxisDescription.LabelTranslationKey;
			valuePanelSubSystem.HelpInfo.Bookmark = valuePanelSubSystem.LabelTranslationKey;
			valuePanelControllerName.HelpInfo.Bookmark = valuePanelControllerName.LabelTranslationKey;
			valuePanelMotorGear.HelpInfo.Bookmark = valuePanelMotorGear.LabelTranslationKey;
			valuePanelLimitSwitchType.HelpInfo.Bookmark = valuePanelLimitSwitchType.LabelTranslationKey;
			checkBoxBrake.HelpInfo.Bookmark = labelBrake.TranslationKey;
			comboPanelOptionSlot.HelpInfo.Bookmark = comboPanelOptionSlot.LabelTranslationKey;
			comboPanelLoadVoltage.HelpInfo.Bookmark = comboPanelLoadVoltage.LabelTranslationKey;
			this.gearboxExternal.HelpInfo.Bookmark = Translations.ConfigurationExternalGearbox.ID;

			// Both buttons start with the same Select key, so a suffix makes their bookmarks
			// differ. The bookmark is computed only here, so the later key change in UpdateButtons
			// leaves it as is.
			this.buttonSelectMotor.HelpInfo.Bookmark = buttonSelectMotor.TranslationKey + "_Motor";
			this.buttonSelectAxis.HelpInfo.Bookmark = buttonSelectAxis.TranslationKey + "_Axis";
		}

		#endregion

		#region Event handling

		/// <summary>
		/// The subsystem text is built from a translated format string, so it is rebuilt when the
		/// language changes.
		/// </summary>
		private void TransTableLanguageChanged(object sender, EventArgs e)
		{
			UpdateSubSystemText();
		}

		private void ButtonSelectMotorClick(object sender, EventArgs e)
		{
			// Passes the page configuration with the command name.
			ServiceProvider.SendCommand("ShowMotorSelectionDialog",
				new CommandEventArgs(PageConfiguration));
		}

		private void ButtonSelectAxisClick(object sender, EventArgs e)
		{
			ServiceProvider.SendCommand("ShowAxisSelectionDialog",
				new CommandEventArgs(PageConfiguration));
		}

		/// <summary>
		/// Online state affects only whether the selection buttons are enabled.
		/// </summary>
		private void OnlineValueChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void ExternalGearPresentValueChanged(object sender, EventArgs e)
		{
			UpdateExternalGear();
		}

		/// <summary>
		/// When raised off the UI thread, the handler re-posts itself to the ParentForm thread and
		/// returns. A queued call does nothing when ServiceProvider is null by the time it runs.
		/// </summary>
		private void MotorIsConfiguredValueChanged(object sender, EventArgs e)
		{
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new EventHandler(MotorIsConfiguredValueChanged), sender, e);
				return;
			}
			if (ServiceProvider == null)
			{
				return;
			}
			UpdateMotorTypeImage();
			UpdateMotor();
			UpdateButtons();
		}

		/// <summary>
		/// UpdateMotorTypeImage does its own thread marshalling, so this handler needs none.
		/// </summary>
		private void MotorIdValueChanged(object sender, EventArgs e)
		{
			UpdateMotorTypeImage();
		}

		/// <summary>
		/// UpdateLimitSwitch and UpdateExternalGear do not marshal themselves and rely on the
		/// switch to the UI thread done here.
		/// </summary>
		private void AxisIsConfiguredValueChanged(object sender, EventArgs e)
		{
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new EventHandler(AxisIsConfiguredValueChanged), sender, e);
				return;
			}
			if (ServiceProvider == null)
			{
				return;
			}
			UpdateAxisImage();
			UpdateLimitSwitch();
			UpdateExternalGear();
			UpdateButtons();
		}

		private void AxisIdValueChanged(object sender, EventArgs e)
		{
			UpdateAxisImage();
		}

		#endregion

		#region Update

		/// <summary>
		/// The panel shows the axis number counted from one. For example, AxisIndex 0 is inserted
		/// into the translated format as 1.
		/// </summary>
		private void UpdateSubSystemText()
		{
			valuePanelSubSystem.ValueText = string.Format(
				ServiceProvider.TransTable.Translate(Translations.ConfigurationSubSystemText.ID),
				AxisIndex + 1); // starts with 0... 
		}

		/// <summary>
		/// Labels each button Change when its item is configured and Select otherwise, and disables
		/// both while the controller is online.
		/// </summary>
		private void UpdateButtons()
		{
			Boolean controllerOnline =
				Params.Drives.Device.Status.Online.Value;
			Boolean motorIsConfigured = Params.Cmmx.Axis[AxisIndex].Configuration.Motor.IsConfigured.Value;
			Boolean axisIsConfigured = Params.Cmmx.Axis[AxisIndex].Configuration.Axis.IsConfigured.Value;

			if (motorIsConfigured)
			{
				buttonSelectMotor.TranslationKey =
					Translations.ConfigurationTypeChange.ID;
			}
			else
			{
				buttonSelectMotor.TranslationKey =
					Translations.ConfigurationTypeSelect.ID;
			}
			buttonSelectMotor.Enabled = !controllerOnline;

			if (axisIsConfigured)
			{
				buttonSelectAxis.TranslationKey =
					Translations.ConfigurationTypeChange.ID;
			}
			else
			{
				buttonSelectAxis.TranslationKey =
					Translations.ConfigurationTypeSelect.ID;
			}
			buttonSelectAxis.Enabled = !controllerOnline;

			// Final axis button state: disabled online, and enabled offline only once a motor is
			// configured. For example, offline with no motor gives false.
			buttonSelectAxis.Enabled = controllerOnline
									   		? false
									   		: motorIsConfigured;
		}

		/// <summary>
		/// Re-posts itself to the UI thread when needed. Otherwise, with a motor configured, it
		/// rebinds gear name and brake; without one, it detaches and clears them.
		/// </summary>
		private void UpdateMotor()
		{
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(UpdateMotor));
			}
			else
			{
				if (ServiceProvider != null)
				{
					if (Params.Cmmx.Axis[AxisIndex].Configuration.Motor.IsConfigured.Value)
					{
                        valuePanelMotorGear.ValueVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Motor.Gear.Name;

                        checkBoxBrake.CheckedVarLink = Params.Cmmx.Axis[AxisIndex].Configuration.Motor.IsBrakeInstalled;
					}
					else
					{
						// The variable is detached before the text is emptied, so the panel shows
						// blank instead of the bound value.
						valuePanelMotorGear.ValueVar = null;
						valuePanelMotorGear.ValueText = string.Empty;

						checkBoxBrake.CheckedVar = null;
						checkBoxBrake.Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// With a motor configured, the picture is looked up in the motor repository by motor Id
		/// and set through CmmxBaseImageManager.ReplaceImage. Without one, the picture is cleared.
		/// </summary>
		private void UpdateMotorTypeImage()
		{
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(UpdateMotorTypeImage));
			}
			else
			{
				if (ServiceProvider != null)
				{
					if (Params.Cmmx.Axis[AxisIndex].Configuration.Motor.IsConfigured.Value)
					{
						Image image = PageConfiguration.RepositoryFactory.GetMotorRepository().GetMotorImage(
							Params.Cmmx.Axis[AxisIndex].Configuration.Motor.Id.Value);

						CmmxBaseImageManager.ReplaceImage(motorPictureBox, image);
					}
					else
					{
						motorPictureBox.Image = null;
					}
				}
			}
		}

		/// <summary>
		/// Same as UpdateMotorTypeImage, but uses the axis repository and axis Id.
		/// </summary>
		private void UpdateAxisImage()
		{
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(UpdateAxisImage));
			}
			else
			{
				if (ServiceProvider != null)
				{
					if (Params.Cmmx.Axis[AxisIndex].Configuration.Axis.IsConfigured.Value)
					{
						Image image = PageConfiguration.RepositoryFactory.GetAxisRepository().GetAxisImage(
							Params.Cmmx.Axis[AxisIndex].Configuration.Axis.Id.Value);

						CmmxBaseImageManager.ReplaceImage(axisPictureBox, image);
					}
					else
					{
						axisPictureBox.Image = null;
					}
				}
			}
		}

		/// <summary>
		/// The gearbox is active only when an axis is configured and its external gear is present.
		/// A configured axis without a gear, or no axis at all, leaves it deactivated and disabled.
		/// </summary>
		private void UpdateExternalGear()
		{
			if (Params.Cmmx.Axis[AxisIndex].Configuration.Axis.IsConfigured.Value)
			{
				gearboxExternal.Deactivated = !Params.Cmmx.Axis[AxisIndex].Configuration.Axis.ExternalGear.Present.Value;
			}
			else
			{
				gearboxExternal.Deactivated = true;
			}

			gearboxExternal.Enabled = !gearboxExternal.Deactivated;
		}

		private void UpdateLimitSwitch()
		{
			// The limit switch type is shown as active only while an axis is configured.
			valuePanelLimitSwitchType.Deactivated = !Params.Cmmx.Axis[AxisIndex].Configuration.Axis.IsConfigured.Value;
			valuePanelLimitSwitchType.Enabled = !valuePanelLimitSwitchType.Deactivated;
		}

		#endregion

		#region Base page overrides

		/// <summary>
		/// The page counts as valid when the whole axis configuration variable is valid.
		/// </summary>
		public override Boolean IsValid()
		{
			return Params.Cmmx.Axis[AxisIndex].Configuration.GetVar().Valid;
		}

		public override CopyPasteVariable[] GetCopyVariables()
		{
			// Returns null, so this page offers no copy variables.
			return null;
		}

		public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// Single-axis pages build an adapter with one synchronisation unit for this device
				// and the read/write method names for index 0. Double-axis pages use the base
				// adapter.
				if (!this.PageConfiguration.DoubleAxis)
				{
					
					// Collected in an ArrayList and converted to a typed SynchronisationUnit array
					// for the adapter constructor.
					System.Collections.ArrayList sync = new System.Collections.ArrayList();
					sync.Add(new SynchronisationUnit(Translations.PluginName.ID, Params.System.DeviceInstanceName.FullName, ""));
					return new CommunicationAdapter(Translations.TreeViewConfiguration.ID,
						new string[] {Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.CommunicationMethodsManager.GetMethodReadDeviceName(0)}, 
						new string[] {Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.CommunicationMethodsManager.GetMethodWriteDeviceName(0)}, 
						(SynchronisationUnit[])sync.ToArray(typeof(SynchronisationUnit)));
				}
				else
					return base.CommunicationAdapter;
			}
		}
		#endregion
	}
}
