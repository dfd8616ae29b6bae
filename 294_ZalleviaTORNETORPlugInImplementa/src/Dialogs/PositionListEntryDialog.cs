using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
	/// <summary>
	/// Extended PositionTableDetailsDialog class.
	/// </summary>
	public class PositionListEntryDialog : DrivesPositionTableDetailsDialog
	{
		#region Definitions
		
		/// <summary>
		/// Stores the axis index, for which the form has to be shown.
		/// </summary>
		private int m_axisIndex;

		/// <summary>
		/// Manager for all parameter based actions.
		/// </summary>
		private PositionTableParameterManager m_positionTableParameterManager;

		/// <summary>
		/// Stores, if the default value handling of this control is in sleep mode.
		/// </summary>
		private bool m_defaultHandlingSuspended;

		/// <summary>
		/// Stores the bitmap shared by the reset buttons and the stream it was read from.
		/// </summary>
		private Bitmap m_resetImage;
		private System.IO.Stream m_resetImageStream;

		private Zallevia.EditorSDK.Forms.CheckBox cbxActive;
		private ValuePanel vpTolerance;
		private ValuePanel vpPreselection;
		private ComboPanel cpStepCondition;
		private Zallevia.EditorSDK.Forms.CheckBox cbxConditionLocked;
		private ValuePanel vpForceRamp;
		private Zallevia.EditorSDK.Forms.CheckBox cbxPositionMonitoring;
		private ComboPanel cpQualityClass;
		private ValuePanel vpDeceleration;
		private ValuePanel vpAcceleration;
		private ValuePanel vpAuxiliaryMass;
		private ValuePanel vpVelocity;
		private ComboPanel cpReference;
		private ValuePanel vpSetPoint;
		private ValuePanel vpComment;
		private Zallevia.EditorSDK.Forms.Button btnResetDeceleration;
		private Zallevia.EditorSDK.Forms.Button btnResetAcceleration;
		private Zallevia.EditorSDK.Forms.Button btnResetAuxiliaryMass;
		private Zallevia.EditorSDK.Forms.Button btnResetVelocity;
		private Zallevia.EditorSDK.Forms.Button btnResetTolerance;
		private Zallevia.EditorSDK.Forms.Button btnResetForceRamp;
		private Zallevia.EditorSDK.Forms.CheckBox cbxVelocityMonitoring;
		private ComboPanel cpDriveProfile;
		private ComboPanel comboPanelControlType;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxProfile;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxMonitoring;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxRecordSwitching;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxDriveRecord;
		private InfoControl infoControl0;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor of the class.
		/// </summary>
		public PositionListEntryDialog(int axisIndex)
		{
			m_axisIndex = axisIndex;
			
			InitializeComponent();

			PositionTypeVisible = false;

			// One bitmap is shared by all six reset buttons, and magenta in it becomes
			// transparent.
			m_resetImageStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.ResetArrow.bmp");
			Bitmap bmpResetImage = (Bitmap)Image.FromStream(m_resetImageStream);
			m_resetImage = bmpResetImage;
			bmpResetImage.MakeTransparent(Color.Magenta);
			btnResetVelocity.Image = bmpResetImage;
			btnResetAuxiliaryMass.Image = bmpResetImage;
			btnResetAcceleration.Image = bmpResetImage;
			btnResetDeceleration.Image = bmpResetImage;
			btnResetTolerance.Image = bmpResetImage;
			btnResetForceRamp.Image = bmpResetImage;
		}
		#endregion

		#region Destructor
		// -- Dispose(bool disposing) --
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container and the group boxes registered with it.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			if (disposing)
			{
				if (m_resetImage != null)
					m_resetImage.Dispose();
				if (m_resetImageStream != null)
					m_resetImageStream.Dispose();
			}
		}
		#endregion
		#region Designer generated code

		#region InitializeComponent
		// -- InitializeComponent() --
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PositionListEntryDialog));
			this.cbxActive = new Zallevia.EditorSDK.Forms.CheckBox();
			this.vpTolerance = new ValuePanel();
			this.vpPreselection = new ValuePanel();
			this.cpStepCondition = new ComboPanel();
			this.cbxConditionLocked = new Zallevia.EditorSDK.Forms.CheckBox();
			this.vpForceRamp = new ValuePanel();
			this.cbxPositionMonitoring = new Zallevia.EditorSDK.Forms.CheckBox();
			this.cpQualityClass = new ComboPanel();
			this.vpDeceleration = new ValuePanel();
			this.vpAcceleration = new ValuePanel();
			this.vpAuxiliaryMass = new ValuePanel();
			this.vpVelocity = new ValuePanel();
			this.cpReference = new ComboPanel();
			this.vpSetPoint = new ValuePanel();
			this.vpComment = new ValuePanel();
			this.btnResetDeceleration = new Zallevia.EditorSDK.Forms.Button();
			this.btnResetAcceleration = new Zallevia.EditorSDK.Forms.Button();
			this.btnResetAuxiliaryMass = new Zallevia.EditorSDK.Forms.Button();
			this.btnResetVelocity = new Zallevia.EditorSDK.Forms.Button();
			this.btnResetTolerance = new Zallevia.EditorSDK.Forms.Button();
			this.btnResetForceRamp = new Zallevia.EditorSDK.Forms.Button();
			this.cpDriveProfile = new ComboPanel();
			this.cbxVelocityMonitoring = new Zallevia.EditorSDK.Forms.CheckBox();
			this.comboPanelControlType = new ComboPanel();
			this.groupBoxProfile = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.infoControl0 = new InfoControl();
			this.groupBoxMonitoring = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.groupBoxRecordSwitching = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.groupBoxDriveRecord = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.groupBoxProfile.SuspendLayout();
			this.groupBoxMonitoring.SuspendLayout();
			this.groupBoxRecordSwitching.SuspendLayout();
			this.groupBoxDriveRecord.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbxActive
			// 
			this.cbxActive.CheckAlign = ContentAlignment.MiddleRight;
			this.cbxActive.CheckedVarLink = null;
			this.cbxActive.HelpInfo.Bookmark = "Active";
			this.cbxActive.Location = new System.Drawing.Point(392, 16);
			this.cbxActive.Name = "cbxActive";
			this.cbxActive.Size = new System.Drawing.Size(80, 21);
			this.cbxActive.TabIndex = 23;
			this.cbxActive.Text = "Active:";
			// 
			// vpTolerance
			// 
			this.vpTolerance.Command = null;
			this.vpTolerance.DisplayFormat.ReadOnly = false;
			this.vpTolerance.EditFormat.ReadOnly = false;
			this.vpTolerance.HelpInfo.Bookmark = "Tolerance";
			this.vpTolerance.LabelText = "Tolerance:";
			this.vpTolerance.LabelWidth = 144;
			this.vpTolerance.LinkedVar = null;
			this.vpTolerance.Location = new System.Drawing.Point(8, 41);
			this.vpTolerance.MaxValue = 0;
			this.vpTolerance.MinValue = 0;
			this.vpTolerance.Name = "vpTolerance";
			this.vpTolerance.Size = new System.Drawing.Size(268, 21);
			this.vpTolerance.TabIndex = 1;
			this.vpTolerance.UnitWidth = 42;
			this.vpTolerance.ValueText = "";
			this.vpTolerance.TextGotFocus += new System.EventHandler(this.vpTolerance_TextGotFocus);
			this.vpTolerance.TextLostFocus += new System.EventHandler(this.vpTolerance_TextLostFocus);
			// 
			// vpPreselection
			// 
			this.vpPreselection.Command = null;
			this.vpPreselection.DisplayFormat.ReadOnly = false;
			this.vpPreselection.EditFormat.ReadOnly = false;
			this.vpPreselection.HelpInfo.Bookmark = "Preselection";
			this.vpPreselection.LabelText = "Preselection:";
			this.vpPreselection.LabelWidth = 144;
			this.vpPreselection.LinkedVar = null;
			this.vpPreselection.Location = new System.Drawing.Point(8, 66);
			this.vpPreselection.MaxValue = 0;
			this.vpPreselection.MinValue = 0;
			this.vpPreselection.Name = "vpPreselection";
			this.vpPreselection.Size = new System.Drawing.Size(268, 21);
			this.vpPreselection.TabIndex = 2;
			this.vpPreselection.UnitWidth = 42;
			this.vpPreselection.ValueText = "";
			// 
			// cpStepCondition
			// 
			this.cpStepCondition.ComboBoxFilter = null;
			this.cpStepCondition.Command = null;
			this.cpStepCondition.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cpStepCondition.HelpInfo.Bookmark = "StepCondition";
			this.cpStepCondition.LabelText = "Step condition:";
			this.cpStepCondition.LabelWidth = 144;
			this.cpStepCondition.LinkedVar = null;
			this.cpStepCondition.Location = new System.Drawing.Point(8, 41);
			this.cpStepCondition.Name = "cpStepCondition";
			this.cpStepCondition.SelectedIndex = -1;
			this.cpStepCondition.SelectedItem = null;
			this.cpStepCondition.SelectedValue = null;
			this.cpStepCondition.Size = new System.Drawing.Size(238, 21);
			this.cpStepCondition.TabIndex = 1;
			// 
			// cbxConditionLocked
			// 
			this.cbxConditionLocked.CheckAlign = ContentAlignment.MiddleRight;
			this.cbxConditionLocked.CheckedVarLink = null;
			this.cbxConditionLocked.HelpInfo.Bookmark = "ConditionLocked";
			this.cbxConditionLocked.Location = new System.Drawing.Point(8, 16);
			this.cbxConditionLocked.Name = "cbxConditionLocked";
			this.cbxConditionLocked.Size = new System.Drawing.Size(223, 21);
			this.cbxConditionLocked.TabIndex = 0;
			this.cbxConditionLocked.Text = "Condition locked:";
			// 
			// vpForceRamp
			// 
			this.vpForceRamp.Command = null;
			this.vpForceRamp.DisplayFormat.ReadOnly = false;
			this.vpForceRamp.EditFormat.ReadOnly = false;
			this.vpForceRamp.HelpInfo.Bookmark = "ForceRamp";
			this.vpForceRamp.LabelText = "Force ramp:";
			this.vpForceRamp.LabelWidth = 144;
			this.vpForceRamp.LinkedVar = null;
			this.vpForceRamp.Location = new System.Drawing.Point(8, 91);
			this.vpForceRamp.MaxValue = 0;
			this.vpForceRamp.MinValue = 0;
			this.vpForceRamp.Name = "vpForceRamp";
			this.vpForceRamp.Size = new System.Drawing.Size(268, 21);
			this.vpForceRamp.TabIndex = 6;
			this.vpForceRamp.UnitWidth = 42;
			this.vpForceRamp.ValueText = "";
			this.vpForceRamp.TextGotFocus += new System.EventHandler(this.vpForceRamp_TextGotFocus);
			this.vpForceRamp.TextLostFocus += new System.EventHandler(this.vpForceRamp_TextLostFocus);
			// 
			// cbxPositionMonitoring
			// 
			this.cbxPositionMonitoring.CheckAlign = ContentAlignment.MiddleRight;
			this.cbxPositionMonitoring.CheckedVarLink = null;
			this.cbxPositionMonitoring.HelpInfo.Bookmark = "PositionMonitoring";
			this.cbxPositionMonitoring.Location = new System.Drawing.Point(8, 91);
			this.cbxPositionMonitoring.Name = "cbxPositionMonitoring";
			this.cbxPositionMonitoring.Size = new System.Drawing.Size(223, 20);
			this.cbxPositionMonitoring.TabIndex = 4;
			this.cbxPositionMonitoring.Text = "Position monitoring:";
			// 
			// cpQualityClass
			// 
			this.cpQualityClass.ComboBoxFilter = null;
			this.cpQualityClass.Command = null;
			this.cpQualityClass.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cpQualityClass.HelpInfo.Bookmark = "QualityClass";
			this.cpQualityClass.LabelText = "Quality class:";
			this.cpQualityClass.LabelWidth = 144;
			this.cpQualityClass.LinkedVar = null;
			this.cpQualityClass.Location = new System.Drawing.Point(8, 16);
			this.cpQualityClass.Name = "cpQualityClass";
			this.cpQualityClass.SelectedIndex = -1;
			this.cpQualityClass.SelectedItem = null;
			this.cpQualityClass.SelectedValue = null;
			this.cpQualityClass.Size = new System.Drawing.Size(238, 21);
			this.cpQualityClass.TabIndex = 0;
			// 
			// vpDeceleration
			// 
			this.vpDeceleration.Command = null;
			this.vpDeceleration.DisplayFormat.ReadOnly = false;
			this.vpDeceleration.EditFormat.ReadOnly = false;
			this.vpDeceleration.HelpInfo.Bookmark = "Deceleration";
			this.vpDeceleration.LabelText = "Deceleration:";
			this.vpDeceleration.LabelWidth = 144;
			this.vpDeceleration.LinkedVar = null;
			this.vpDeceleration.Location = new System.Drawing.Point(8, 66);
			this.vpDeceleration.MaxValue = 0;
			this.vpDeceleration.MinValue = 0;
			this.vpDeceleration.Name = "vpDeceleration";
			this.vpDeceleration.Size = new System.Drawing.Size(268, 21);
			this.vpDeceleration.TabIndex = 4;
			this.vpDeceleration.UnitWidth = 42;
			this.vpDeceleration.ValueText = "";
			this.vpDeceleration.TextGotFocus += new System.EventHandler(this.vpDeceleration_TextGotFocus);
			this.vpDeceleration.TextLostFocus += new System.EventHandler(this.vpDeceleration_TextLostFocus);
			// 
			// vpAcceleration
			// 
			this.vpAcceleration.Command = null;
			this.vpAcceleration.DisplayFormat.ReadOnly = false;
			this.vpAcceleration.EditFormat.ReadOnly = false;
			this.vpAcceleration.HelpInfo.Bookmark = "Acceleration";
			this.vpAcceleration.LabelText = "Acceleration:";
			this.vpAcceleration.LabelWidth = 144;
			this.vpAcceleration.LinkedVar = null;
			this.vpAcceleration.Location = new System.Drawing.Point(8, 41);
			this.vpAcceleration.MaxValue = 0;
			this.vpAcceleration.MinValue = 0;
			this.vpAcceleration.Name = "vpAcceleration";
			this.vpAcceleration.Size = new System.Drawing.Size(268, 21);
			this.vpAcceleration.TabIndex = 2;
			this.vpAcceleration.UnitWidth = 42;
			this.vpAcceleration.ValueText = "";
			this.vpAcceleration.TextGotFocus += new System.EventHandler(this.vpAcceleration_TextGotFocus);
			this.vpAcceleration.TextLostFocus += new System.EventHandler(this.vpAcceleration_TextLostFocus);
			// 
			// vpAuxiliaryMass
			// 
			this.vpAuxiliaryMass.Command = null;
			this.vpAuxiliaryMass.DisplayFormat.ReadOnly = false;
			this.vpAuxiliaryMass.EditFormat.ReadOnly = false;
			this.vpAuxiliaryMass.HelpInfo.Bookmark = "AuxiliaryMass";
			this.vpAuxiliaryMass.LabelText = "Auxiliary mass:";
			this.vpAuxiliaryMass.LabelWidth = 144;
			this.vpAuxiliaryMass.LinkedVar = null;
			this.vpAuxiliaryMass.Location = new System.Drawing.Point(8, 16);
			this.vpAuxiliaryMass.MaxValue = 0;
			this.vpAuxiliaryMass.MinValue = 0;
			this.vpAuxiliaryMass.Name = "vpAuxiliaryMass";
			this.vpAuxiliaryMass.Size = new System.Drawing.Size(268, 21);
			this.vpAuxiliaryMass.TabIndex = 0;
			this.vpAuxiliaryMass.UnitWidth = 42;
			this.vpAuxiliaryMass.ValueText = "";
			this.vpAuxiliaryMass.TextGotFocus += new System.EventHandler(this.vpAuxiliaryMass_TextGotFocus);
			this.vpAuxiliaryMass.TextLostFocus += new System.EventHandler(this.vpAuxiliaryMass_TextLostFocus);
			// 
			// vpVelocity
			// 
			this.vpVelocity.Command = null;
			this.vpVelocity.DisplayFormat.ReadOnly = false;
			this.vpVelocity.EditFormat.ReadOnly = false;
			this.vpVelocity.HelpInfo.Bookmark = "Velocity";
			this.vpVelocity.LabelText = "Velocity:";
			this.vpVelocity.LabelWidth = 144;
			this.vpVelocity.LinkedVar = null;
			this.vpVelocity.Location = new System.Drawing.Point(8, 116);
			this.vpVelocity.MaxValue = 0;
			this.vpVelocity.MinValue = 0;
			this.vpVelocity.Name = "vpVelocity";
			this.vpVelocity.Size = new System.Drawing.Size(268, 21);
			this.vpVelocity.TabIndex = 4;
			this.vpVelocity.UnitWidth = 42;
			this.vpVelocity.ValueText = "";
			this.vpVelocity.TextGotFocus += new System.EventHandler(this.vpVelocity_TextGotFocus);
			this.vpVelocity.TextLostFocus += new System.EventHandler(this.vpVelocity_TextLostFocus);
			this.vpVelocity.Validated += new System.EventHandler(this.vpVelocity_Validated);
			// 
			// cpReference
			// 
			this.cpReference.ComboBoxFilter = null;
			this.cpReference.Command = null;
			this.cpReference.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cpReference.HelpInfo.Bookmark = "Reference";
			this.cpReference.LabelText = "Reference:";
			this.cpReference.LabelWidth = 144;
			this.cpReference.LinkedVar = null;
			this.cpReference.Location = new System.Drawing.Point(8, 66);
			this.cpReference.Name = "cpReference";
			this.cpReference.SelectedIndex = -1;
			this.cpReference.SelectedItem = null;
			this.cpReference.SelectedValue = null;
			this.cpReference.Size = new System.Drawing.Size(238, 21);
			this.cpReference.TabIndex = 2;
			// 
			// vpSetPoint
			// 
			this.vpSetPoint.Command = null;
			this.vpSetPoint.DisplayFormat.ReadOnly = false;
			this.vpSetPoint.EditFormat.ReadOnly = false;
			this.vpSetPoint.HelpInfo.Bookmark = "SetPoint";
			this.vpSetPoint.LabelText = "Setpoint:";
			this.vpSetPoint.LabelWidth = 144;
			this.vpSetPoint.LinkedVar = null;
			this.vpSetPoint.Location = new System.Drawing.Point(8, 91);
			this.vpSetPoint.MaxValue = 0;
			this.vpSetPoint.MinValue = 0;
			this.vpSetPoint.Name = "vpSetPoint";
			this.vpSetPoint.Size = new System.Drawing.Size(268, 21);
			this.vpSetPoint.TabIndex = 3;
			this.vpSetPoint.UnitWidth = 42;
			this.vpSetPoint.ValueText = "";
			// 
			// vpComment
			// 
			this.vpComment.Command = null;
			this.vpComment.DisplayFormat.ReadOnly = false;
			this.vpComment.EditFormat.ReadOnly = false;
			this.vpComment.HelpInfo.Bookmark = "Comment";
			this.vpComment.LabelText = "Comment:";
			this.vpComment.LabelWidth = 80;
			this.vpComment.LinkedVar = null;
			this.vpComment.Location = new System.Drawing.Point(488, 16);
			this.vpComment.MaxValue = 0;
			this.vpComment.MinValue = 0;
			this.vpComment.Name = "vpComment";
			this.vpComment.ShowUnit = false;
			this.vpComment.Size = new System.Drawing.Size(256, 19);
			this.vpComment.TabIndex = 24;
			this.vpComment.UnitWidth = 0;
			this.vpComment.ValueText = "";
			this.vpComment.ValueTextAlign = HorizontalAlignment.Left;
			this.vpComment.ValueTranslate = false;
			// 
			// btnResetDeceleration
			// 
			this.btnResetDeceleration.Command = null;
			this.btnResetDeceleration.HelpInfo.Bookmark = "ResetDecelerationButton";
			this.btnResetDeceleration.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnResetDeceleration.Location = new System.Drawing.Point(280, 66);
			this.btnResetDeceleration.MouseDownCommand = null;
			this.btnResetDeceleration.MouseUpCommand = null;
			this.btnResetDeceleration.Name = "btnResetDeceleration";
			this.btnResetDeceleration.Size = new System.Drawing.Size(75, 20);
			this.btnResetDeceleration.TabIndex = 5;
			this.btnResetDeceleration.Text = "ResetDeceleration";
			this.btnResetDeceleration.TextAlign = ContentAlignment.MiddleRight;
			this.btnResetDeceleration.Click += new System.EventHandler(this.btnResetDeceleration_Click);
			// 
			// btnResetAcceleration
			// 
			this.btnResetAcceleration.Command = null;
			this.btnResetAcceleration.HelpInfo.Bookmark = "ResetAccelerationButton";
			this.btnResetAcceleration.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnResetAcceleration.Location = new System.Drawing.Point(280, 41);
			this.btnResetAcceleration.MouseDownCommand = null;
			this.btnResetAcceleration.MouseUpCommand = null;
			this.btnResetAcceleration.Name = "btnResetAcceleration";
			this.btnResetAcceleration.Size = new System.Drawing.Size(75, 20);
			this.btnResetAcceleration.TabIndex = 3;
			this.btnResetAcceleration.Text = "ResetAcceleration";
			this.btnResetAcceleration.TextAlign = ContentAlignment.MiddleRight;
			this.btnResetAcceleration.Click += new System.EventHandler(this.btnResetAcceleration_Click);
			// 
			// btnResetAuxiliaryMass
			// 
			this.btnResetAuxiliaryMass.Command = null;
			this.btnResetAuxiliaryMass.HelpInfo.Bookmark = "ResetAuxiliaryMassButton";
			this.btnResetAuxiliaryMass.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnResetAuxiliaryMass.Location = new System.Drawing.Point(280, 16);
			this.btnResetAuxiliaryMass.MouseDownCommand = null;
			this.btnResetAuxiliaryMass.MouseUpCommand = null;
			this.btnResetAuxiliaryMass.Name = "btnResetAuxiliaryMass";
			this.btnResetAuxiliaryMass.Size = new System.Drawing.Size(75, 20);
			this.btnResetAuxiliaryMass.TabIndex = 1;
			this.btnResetAuxiliaryMass.Text = "ResetAuxiliaryMass";
			this.btnResetAuxiliaryMass.TextAlign = ContentAlignment.MiddleRight;
			this.btnResetAuxiliaryMass.Click += new System.EventHandler(this.btnResetAuxiliaryMass_Click);
			// 
			// btnResetVelocity
			// 
			this.btnResetVelocity.Command = null;
			this.btnResetVelocity.HelpInfo.Bookmark = "ResetVelocityButton";
			this.btnResetVelocity.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnResetVelocity.Location = new System.Drawing.Point(280, 116);
			this.btnResetVelocity.MouseDownCommand = null;
			this.btnResetVelocity.MouseUpCommand = null;
			this.btnResetVelocity.Name = "btnResetVelocity";
			this.btnResetVelocity.Size = new System.Drawing.Size(75, 20);
			this.btnResetVelocity.TabIndex = 5;
			this.btnResetVelocity.Text = "ResetVelocity";
			this.btnResetVelocity.TextAlign = ContentAlignment.MiddleRight;
			this.btnResetVelocity.Click += new System.EventHandler(this.btnResetVelocity_Click);
			// 
			// btnResetTolerance
			// 
			this.btnResetTolerance.Command = null;
			this.btnResetTolerance.HelpInfo.Bookmark = "ResetToleranceButton";
			this.btnResetTolerance.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnResetTolerance.Location = new System.Drawing.Point(280, 41);
			this.btnResetTolerance.MouseDownCommand = null;
			this.btnResetTolerance.MouseUpCommand = null;
			this.btnResetTolerance.Name = "btnResetTolerance";
			this.btnResetTolerance.Size = new System.Drawing.Size(75, 20);
			this.btnResetTolerance.TabIndex = 2;
			this.btnResetTolerance.Text = "ResetTolerance";
			this.btnResetTolerance.TextAlign = ContentAlignment.MiddleRight;
			this.btnResetTolerance.Click += new System.EventHandler(this.btnResetTolerance_Click);
			// 
			// btnResetForceRamp
			// 
			this.btnResetForceRamp.Command = null;
			this.btnResetForceRamp.HelpInfo.Bookmark = "ResetForceRampButton";
			this.btnResetForceRamp.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnResetForceRamp.Location = new System.Drawing.Point(280, 91);
			this.btnResetForceRamp.MouseDownCommand = null;
			this.btnResetForceRamp.MouseUpCommand = null;
			this.btnResetForceRamp.Name = "btnResetForceRamp";
			this.btnResetForceRamp.Size = new System.Drawing.Size(75, 20);
			this.btnResetForceRamp.TabIndex = 7;
			this.btnResetForceRamp.Text = "ResetForceRamp";
			this.btnResetForceRamp.TextAlign = ContentAlignment.MiddleRight;
			this.btnResetForceRamp.Click += new System.EventHandler(this.btnResetForceRamp_Click);
			// 
			// cpDriveProfile
			// 
			this.cpDriveProfile.ComboBoxFilter = null;
			this.cpDriveProfile.Command = null;
			this.cpDriveProfile.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cpDriveProfile.HelpInfo.Bookmark = "DriveProfile";
			this.cpDriveProfile.LabelText = "Drive Profile:";
			this.cpDriveProfile.LabelWidth = 144;
			this.cpDriveProfile.LinkedVar = null;
			this.cpDriveProfile.Location = new System.Drawing.Point(8, 41);
			this.cpDriveProfile.Name = "cpDriveProfile";
			this.cpDriveProfile.SelectedIndex = -1;
			this.cpDriveProfile.SelectedItem = null;
			this.cpDriveProfile.SelectedValue = null;
			this.cpDriveProfile.Size = new System.Drawing.Size(238, 21);
			this.cpDriveProfile.TabIndex = 1;
			// 
			// cbxVelocityMonitoring
			// 
			this.cbxVelocityMonitoring.CheckAlign = ContentAlignment.MiddleRight;
			this.cbxVelocityMonitoring.CheckedVarLink = null;
			this.cbxVelocityMonitoring.HelpInfo.Bookmark = "VelocityMonitoring";
			this.cbxVelocityMonitoring.Location = new System.Drawing.Point(8, 66);
			this.cbxVelocityMonitoring.Name = "cbxVelocityMonitoring";
			this.cbxVelocityMonitoring.Size = new System.Drawing.Size(223, 20);
			this.cbxVelocityMonitoring.TabIndex = 3;
			this.cbxVelocityMonitoring.Text = "Velocity monitoring:";
			// 
			// comboPanelControlType
			// 
			this.comboPanelControlType.ComboBoxFilter = null;
			this.comboPanelControlType.Command = null;
			this.comboPanelControlType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboPanelControlType.HelpInfo.Bookmark = "ControlType";
			this.comboPanelControlType.LabelText = "Control Type:";
			this.comboPanelControlType.LabelWidth = 144;
			this.comboPanelControlType.LinkedVar = null;
			this.comboPanelControlType.Location = new System.Drawing.Point(8, 16);
			this.comboPanelControlType.Name = "comboPanelControlType";
			this.comboPanelControlType.SelectedIndex = -1;
			this.comboPanelControlType.SelectedItem = null;
			this.comboPanelControlType.SelectedValue = null;
			this.comboPanelControlType.Size = new System.Drawing.Size(238, 21);
			this.comboPanelControlType.TabIndex = 0;
			// 
			// groupBoxProfile
			// 
			this.groupBoxProfile.ComponentsEnabled = true;
			this.groupBoxProfile.Controls.Add(this.infoControl0);
			this.groupBoxProfile.Controls.Add(this.btnResetAcceleration);
			this.groupBoxProfile.Controls.Add(this.btnResetAuxiliaryMass);
			this.groupBoxProfile.Controls.Add(this.vpAuxiliaryMass);
			this.groupBoxProfile.Controls.Add(this.btnResetDeceleration);
			this.groupBoxProfile.Controls.Add(this.vpAcceleration);
			this.groupBoxProfile.Controls.Add(this.vpDeceleration);
			this.groupBoxProfile.Controls.Add(this.vpForceRamp);
			this.groupBoxProfile.Controls.Add(this.btnResetForceRamp);
			this.groupBoxProfile.Location = new System.Drawing.Point(384, 48);
			this.groupBoxProfile.Name = "groupBoxProfile";
			this.groupBoxProfile.Size = new System.Drawing.Size(368, 152);
			this.groupBoxProfile.TabIndex = 31;
			this.groupBoxProfile.TabStop = false;
			this.groupBoxProfile.Text = "Profile";
			this.groupBoxProfile.TranslationKey = null;
			// 
			// infoControl0
			// 
			this.infoControl0.AutoSize = true;
			this.infoControl0.BackgroundImage = ((Image)(resources.GetObject("infoControl0.BackgroundImage")));
			this.infoControl0.BackgroundImageLayout = ImageLayout.Center;
			this.infoControl0.Command = null;
			this.infoControl0.Cursor = Cursors.Hand;
			this.infoControl0.LinkedVar = null;
			this.infoControl0.Location = new System.Drawing.Point(260, 18);
			this.infoControl0.Name = "infoControl0";
			this.infoControl0.Size = new System.Drawing.Size(16, 16);
			this.infoControl0.TabIndex = 9;
			this.infoControl0.TranslationKey = null;
			// 
			// groupBoxMonitoring
			// 
			this.groupBoxMonitoring.ComponentsEnabled = true;
			this.groupBoxMonitoring.Controls.Add(this.vpTolerance);
			this.groupBoxMonitoring.Controls.Add(this.btnResetTolerance);
			this.groupBoxMonitoring.Controls.Add(this.cbxPositionMonitoring);
			this.groupBoxMonitoring.Controls.Add(this.cpQualityClass);
			this.groupBoxMonitoring.Controls.Add(this.cbxVelocityMonitoring);
			this.groupBoxMonitoring.Location = new System.Drawing.Point(8, 208);
			this.groupBoxMonitoring.Name = "groupBoxMonitoring";
			this.groupBoxMonitoring.Size = new System.Drawing.Size(368, 120);
			this.groupBoxMonitoring.TabIndex = 32;
			this.groupBoxMonitoring.TabStop = false;
			this.groupBoxMonitoring.Text = "Monitoring";
			this.groupBoxMonitoring.TranslationKey = null;
			// 
			// groupBoxRecordSwitching
			// 
			this.groupBoxRecordSwitching.ComponentsEnabled = true;
			this.groupBoxRecordSwitching.Controls.Add(this.cbxConditionLocked);
			this.groupBoxRecordSwitching.Controls.Add(this.cpStepCondition);
			this.groupBoxRecordSwitching.Controls.Add(this.vpPreselection);
			this.groupBoxRecordSwitching.Location = new System.Drawing.Point(384, 208);
			this.groupBoxRecordSwitching.Name = "groupBoxRecordSwitching";
			this.groupBoxRecordSwitching.Size = new System.Drawing.Size(368, 120);
			this.groupBoxRecordSwitching.TabIndex = 33;
			this.groupBoxRecordSwitching.TabStop = false;
			this.groupBoxRecordSwitching.Text = "Record Switching";
			this.groupBoxRecordSwitching.TranslationKey = null;
			// 
			// groupBoxDriveRecord
			// 
			this.groupBoxDriveRecord.ComponentsEnabled = true;
			this.groupBoxDriveRecord.Controls.Add(this.cpDriveProfile);
			this.groupBoxDriveRecord.Controls.Add(this.vpSetPoint);
			this.groupBoxDriveRecord.Controls.Add(this.vpVelocity);
			this.groupBoxDriveRecord.Controls.Add(this.comboPanelControlType);
			this.groupBoxDriveRecord.Controls.Add(this.btnResetVelocity);
			this.groupBoxDriveRecord.Controls.Add(this.cpReference);
			this.groupBoxDriveRecord.Location = new System.Drawing.Point(8, 48);
			this.groupBoxDriveRecord.Name = "groupBoxDriveRecord";
			this.groupBoxDriveRecord.Size = new System.Drawing.Size(368, 152);
			this.groupBoxDriveRecord.TabIndex = 25;
			this.groupBoxDriveRecord.TabStop = false;
			this.groupBoxDriveRecord.Text = "Drive Record";
			this.groupBoxDriveRecord.TranslationKey = null;
			// 
			// PositionListEntryDialog
			// 
			this.ClientSize = new System.Drawing.Size(762, 366);
			this.Controls.Add(this.groupBoxDriveRecord);
			this.Controls.Add(this.groupBoxRecordSwitching);
			this.Controls.Add(this.groupBoxMonitoring);
			this.Controls.Add(this.groupBoxProfile);
			this.Controls.Add(this.cbxActive);
			this.Controls.Add(this.vpComment);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.GotoButtonVisible = true;
			this.HelpInfo.Bookmark = "PositionTableDetailsDialog";
			this.HelpInfo.HelpFile = "PositionTableDetailsDialog";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PositionListEntryDialog";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "PositionListEntryDialog";
			this.Controls.SetChildIndex(this.vpComment, 0);
			this.Controls.SetChildIndex(this.cbxActive, 0);
			this.Controls.SetChildIndex(this.groupBoxProfile, 0);
			this.Controls.SetChildIndex(this.groupBoxMonitoring, 0);
			this.Controls.SetChildIndex(this.groupBoxRecordSwitching, 0);
			this.Controls.SetChildIndex(this.groupBoxDriveRecord, 0);
			this.groupBoxProfile.ResumeLayout(false);
			this.groupBoxProfile.PerformLayout();
			this.groupBoxMonitoring.ResumeLayout(false);
			this.groupBoxRecordSwitching.ResumeLayout(false);
			this.groupBoxDriveRecord.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Gets the parameter manager.
		/// </summary>
		/// <value>The parameter manager.</value>
		protected ICMAXVarsT Params
		{
			get
			{
				// The cast throws InvalidCastException if the global variables are not the CMAX
				// set.
				return (ICMAXVarsT)ServiceProvider.GlobalVariables;
			}
		}

		/// <summary>
		/// Gets the translation manager.
		/// </summary>
		/// <value>The translation manager.</value>
		protected CMAXTranslationTable Translations
		{
			get
			{
				return (CMAXTranslationTable)ServiceProvider.TransTable;
			}
		}

		/// <summary>
		/// Gets the axes index, for which the form has to be shown.
		/// </summary>
		/// <value>The axis index.</value>
		private int AxisIndex
		{
			get
			{
				return m_axisIndex;
			}
		}

		private PositionTableParameterManager PositionTableParameterManager
		{
			get
			{
				// Created on first use; it needs ServiceProvider to be set by then.
				if (m_positionTableParameterManager == null)
					m_positionTableParameterManager = new PositionTableParameterManager(ServiceProvider, AxisIndex);

				return m_positionTableParameterManager;
			}
		}

		/// <summary>
		/// Gets, if the default handling of the form is sleeping.
		/// </summary>
		private bool DefaultHandlingSuspended
		{
			get
			{
				return m_defaultHandlingSuspended;
			}
		}


		#endregion

		#region Methods

		#region InitSP
		/// <summary>
		/// Handles the service provider initialize phase.
		/// </summary>
		protected override void InitSP()
		{
			// The base setup runs first; the bindings below use the provider it prepares.
			base.InitSP();

			cbxActive.TranslationKey = Translations.PositionListEntryDialogActiveCheckBox.ID;
			groupBoxDriveRecord.TranslationKey = Translations.PositionListEntryDialogDriveRecordGroupBox.ID;
			comboPanelControlType.LabelTranslationKey = Translations.PositionListEntryDialogControlTypeComboPanel.ID;
			cpDriveProfile.LabelTranslationKey = Translations.PositionListEntryDialogDriveProfileComboPanel.ID;
			cpReference.LabelTranslationKey = Translations.PositionListEntryDialogReferenceComboPanel.ID;
			vpSetPoint.LabelTranslationKey = Translations.PositionListEntryDialogSetPoint.ID;
			vpVelocity.LabelTranslationKey = Translations.PositionListEntryDialogVelocityValuePanel.ID;
			vpComment.LabelTranslationKey = Translations.PositionListEntryDialogCommentValuePanel.ID;
			groupBoxProfile.TranslationKey = Translations.PositionListEntryDialogProfileGroupBox.ID;
			vpAuxiliaryMass.LabelTranslationKey = Translations.PositionListEntryDialogAuxiliaryMassValuePanel.ID;
			vpAcceleration.LabelTranslationKey = Translations.PositionListEntryDialogAccelerationValuePanel.ID;
			vpDeceleration.LabelTranslationKey = Translations.PositionListEntryDialogDecelerationValuePanel.ID;
			vpForceRamp.LabelTranslationKey = Translations.PositionListEntryDialogForceRampValuePanel.ID;
			groupBoxMonitoring.TranslationKey = Translations.PositionListEntryDialogMonitoringGroupBox.ID;
			cpQualityClass.LabelTranslationKey = Translations.PositionListEntryDialogQualityClassComboPanel.ID;
			vpTolerance.LabelTranslationKey = Translations.PositionListEntryDialogToleranceValuePanel.ID;
			cbxVelocityMonitoring.TranslationKey = Translations.PositionListEntryDialogVelocityMonitoringCheckBox.ID;
			cbxPositionMonitoring.TranslationKey = Translations.PositionListEntryDialogPositionMonitoringCheckBox.ID;
			groupBoxRecordSwitching.TranslationKey = Translations.PositionListEntryDialogRecordSwitchingGroupBox.ID;
			cbxConditionLocked.TranslationKey = Translations.PositionListEntryDialogConditionLockedCheckBox.ID;
			cpStepCondition.LabelTranslationKey = Translations.PositionListEntryDialogStepConditionComboPanel.ID;
			vpPreselection.LabelTranslationKey = Translations.PositionListEntryDialogPreselectionValuePanel.ID;


			vpVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
			vpAuxiliaryMass.UnitType = UnitTypeManager.GetMassUnitType(AxisIndex);
			vpAcceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(AxisIndex);
			vpDeceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(AxisIndex);
			vpForceRamp.UnitType = UnitTypeManager.GetForceRampUnitType(AxisIndex);

			vpAuxiliaryMass.InnerToolTipProviderTranslate = false;

			btnResetAuxiliaryMass.TranslationKey = Translations.PositionListEntryDialogResetAuxiliaryMassButton.ID;
			btnResetAcceleration.TranslationKey = Translations.PositionListEntryDialogResetPositionControlAccelerationButton.ID;
			btnResetDeceleration.TranslationKey = Translations.PositionListEntryDialogResetPositionControlDecelerationButton.ID;

			// create the links for the components, so that the UI gets updated, when the parameters changed
			comboPanelControlType.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType;
			cpDriveProfile.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.DriveProfile;
			cpReference.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Reference;
			vpSetPoint.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.SetPoint.Position;
			vpVelocity.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Velocity.Position;
			vpAuxiliaryMass.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.AuxiliaryMass;
			vpAcceleration.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Acceleration;
			vpDeceleration.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Deceleration;
			cpQualityClass.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.QualityClass;
			vpTolerance.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Tolerance.Position;
			cbxVelocityMonitoring.CheckedVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.VelocityMonitoring;
			cbxPositionMonitoring.CheckedVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.PositionMonitoring;
			vpForceRamp.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ForceRamp;
			cbxConditionLocked.CheckedVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ConditionLocked;
			cpStepCondition.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.StepCondition;
			vpPreselection.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Preselection.Time;
			vpComment.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Comment;
			cbxActive.CheckedVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Active;

			// create some handlers for parameter changes, which are not bound directly to a component
			Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged += MotionMode_ValueChanged;
			Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged += Moving_ValueChanged;
			// A validity change of the whole temporary item re-evaluates the GoTo button.
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.GetVar().ValidChanged += TempPositionTableItem_ValidChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.ValueChanged += ControlType_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.DriveProfile.ValueChanged += DriveProfile_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.StepCondition.ValueChanged += StepCondition_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Velocity.Position.ValueChanged += DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Velocity.Force.ValueChanged += DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.AuxiliaryMass.ValueChanged += DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Acceleration.ValueChanged += DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Deceleration.ValueChanged += DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Tolerance.Position.ValueChanged += DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Tolerance.Force.ValueChanged += DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ForceRamp.ValueChanged += DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Active.ValueChanged += Active_ValueChanged;

			// A validity change of the mass and a change of its info both refresh the mass colour
			// and icon.
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.AuxiliaryMass.ValidChanged += MassInfoChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.MassInfo.ValueChanged += MassInfoChanged;

			// update the controls for the first time
			UpdateProfileControls();
			// Initial refresh, because the links above raise no change events for values that are
			// already set.
			UpdateStepCondition();
			UpdateDefaultColors();
			UpdateGotoButton();
			UpdateMassLabel();
			OnMassInfoChanged();
		}
		#endregion

		#region CleanupSP
		/// <summary>
		/// Handles the service provider cleanup phase.
		/// </summary>
		protected override void CleanupSP()
		{
			// Every subscription made in InitSP is removed here. A handler left attached would
			// keep the dialog alive and update its controls after close.
			Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged -= MotionMode_ValueChanged;
			Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged -= Moving_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.GetVar().ValidChanged -= TempPositionTableItem_ValidChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.ValueChanged -= ControlType_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.DriveProfile.ValueChanged -= DriveProfile_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.StepCondition.ValueChanged -= StepCondition_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Velocity.Position.ValueChanged -= DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Velocity.Force.ValueChanged -= DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.AuxiliaryMass.ValueChanged -= DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Acceleration.ValueChanged -= DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Deceleration.ValueChanged -= DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Tolerance.Position.ValueChanged -= DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Tolerance.Force.ValueChanged -= DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ForceRamp.ValueChanged -= DisplayValue_ValueChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Active.ValueChanged -= Active_ValueChanged;

			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.AuxiliaryMass.ValidChanged -= MassInfoChanged;
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.MassInfo.ValueChanged -= MassInfoChanged;

			// The base cleanup runs last, after the handlers that use the provider are detached.
			base.CleanupSP();
		}
		#endregion

		#region IsDataValid
		/// <summary>
		/// Validates if the currently displayed item is valid.
		/// </summary>
		/// <returns><see langword="true"/> if the item is valid, otherwise <see langword="false"/>.</returns>
		protected override bool IsDataValid()
		{
			// The check runs on the temporary item, i.e. the edited state before it is committed.
			return CMAXLogic.IsPositionTableItemValid(ServiceProvider, Params.CMAX.Axis[AxisIndex].TempPositionTableItem);
		}
		#endregion

		#region NextPositionItem
		/// <summary>
		/// Shows the next position item.
		/// </summary>
		protected override void NextPositionItem()
		{
			// Changing the base index is what loads the record; JumpToPosition ignores steps
			// outside 1 to 128.
			ActualPositionTableIndex++;
		}
		#endregion

		#region PreviousPositionItem
		/// <summary>
		/// Shows the previous position item.
		/// </summary>
		protected override void PreviousPositionItem()
		{
			ActualPositionTableIndex--;
		}
		#endregion

		#region JumpToPosition
		/// <summary>
		/// Shows the position item for the given index.
		/// </summary>
		/// <param name="pos">The step number to show.</param>
		protected override void JumpToPosition(int pos)
		{
			// if the position is not between the Min and Max range, do nothing
			if (pos <= 0 || pos > 128)
				return;

			// The dialog shows 1-based step numbers and the table is 0-based. Step 1 maps to index
			// 0, and step 128 maps to index 127.
			int tableIndex = pos - 1;

			if (ServiceProvider != null)
			{
				// temporarily suspend the default handling
				SuspendDefaultHandling();

				// suspends the content actual variable for the duration of the update
				BeginInitContentActualVariable();

				// ---------------------------------------------------------------------------
				// Write current position table to feedback parameters
				Params.CMAX.Axis[AxisIndex].Plugin.IndexPositionTable.Value = tableIndex;

				// save the actual table item
				string actualPositionTableItemPath = Params.CMAX.Axis[AxisIndex].PositionTable[tableIndex].GetVar().FullName;

				// overwrite the temporary position item
				CopyVariable(actualPositionTableItemPath, Params.CMAX.Axis[AxisIndex].TempPositionTableItem.GetVar().FullName);

				// the position visible was set to true, if this step is used, otherwise it is set to
				// false for each default value, also the default values must be set
				if (!Params.CMAX.Axis[AxisIndex].TempPositionTableItem.DisplayEnable.Value)
				{
					// A record never committed (DisplayEnable false) starts with every default bit
					// cleared, so all these fields show as defaults and the record is active.
					// Committed records keep their stored bits.
					SetDefaultValue(PositionTableConstants.BitPosition.PositionVelocity);
					SetDefaultValue(PositionTableConstants.BitPosition.ForceVelocity);
					SetDefaultValue(PositionTableConstants.BitPosition.AuxiliaryMass);
					SetDefaultValue(PositionTableConstants.BitPosition.Acceleration);
					SetDefaultValue(PositionTableConstants.BitPosition.Deceleration);
					SetDefaultValue(PositionTableConstants.BitPosition.PositionTolerance);
					SetDefaultValue(PositionTableConstants.BitPosition.ForceTolerance);
					SetDefaultValue(PositionTableConstants.BitPosition.ForceRamp);
					cbxActive.Checked = true;
				}

				// unsuspends the content actual variable
				EndInitContentActualVariable();

				// resume the default handling
				ResumeDefaultHandling();

				// update the gui, so that the controls are enabled/disabled correctly and the colors are updated too
				UpdateProfileControls();
				UpdateStepCondition();
				UpdateDefaultColors();

				// the components must get updated with the new value, because sometimes the value of 
				// for example the quality class is not in the set of values already shown, this way 
				// the value would appear blank
				comboPanelControlType.ComboBoxFilter = new ControlTypeFilter(AxisIndex);
				// The filters are rebuilt for the new index after the copy, so each combo's item
				// set contains the loaded value; otherwise the combo would show blank.
				cpDriveProfile.ComboBoxFilter = new TempDriveProfileFilter(AxisIndex, tableIndex);
				cpStepCondition.ComboBoxFilter = new TempStepConditionFilter(AxisIndex, tableIndex);
			}
		}
		#endregion

		#region CommitItemChanges
		/// <summary>
		/// Commits the actual shown item to the position table.
		/// </summary>
		protected override void CommitItemChanges()
		{
			// get the actual table position
			int tableIndex = ActualPositionTableIndex - 1;

			// The record is marked as used and visible before the copy, so the stored record
			// carries both flags. A later JumpToPosition then keeps its values instead of
			// resetting them to defaults.
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.DisplayEnable.Value = true;
			PositionTableParameterManager.SetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.Visible, true);

			// Copies from the temporary item into the table slot. This is the reverse of the copy
			// in JumpToPosition.
			CopyVariable(Params.CMAX.Axis[AxisIndex].TempPositionTableItem.GetVar().FullName, Params.CMAX.Axis[AxisIndex].PositionTable[tableIndex].GetVar().FullName);
		}
		#endregion

		#region StopPositioning
		/// <summary>
		/// Stops the positioning.
		/// </summary>
		protected override void StopPositioning()
		{
			// A stop is sent only in positioning mode, so motions started by other modes are not
			// stopped from here.
			if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.Positioning)
			{
				ServiceProvider.SendCommand("StopCommand", null);
			}

		}
		#endregion

		#region OnGotoButton
		/// <summary>
		/// Called, when the GoTo button was clicked.
		/// </summary>
		protected override void OnGotoButton()
		{
			// The GoTo button toggles: while a positioning run moves it stops, otherwise it
			// commits and starts.
			if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.Positioning && Params.Runtime.DeviceStatus.Motion.Moving.Value)
			{
				StopPositioning();
			}
			else
			{
				// The edited record is written to the table first, so the start command runs with
				// the values the user sees.
				CommitItemChanges();
				ServiceProvider.SendCommand("StartPositioningCommand", null);
			}
		}
		#endregion

		#region UpdateGotoButton
		/// <summary>
		/// Updates the goto button.
		/// </summary>
		private void UpdateGotoButton()
		{
			// Read once so every branch below tests the same mode value.
			CMAXVarsT.MotionModeEnum motionMode = Params.Runtime.DeviceStatus.Motion.Mode.Value;

			// Without control and enabled operation the button is always off.
			if (Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value)
			{
				if (Params.Runtime.DeviceStatus.Motion.Moving.Value)
				{
					if (motionMode == CMAXVarsT.MotionModeEnum.Positioning)
					{
						GotoButtonEnabled = true;
						// Image index 1 marks the button as a stop action while a positioning
						// motion runs; index 0 is the start image.
						GotoButtonImageIndex = 1;
					}
					else
					{
						// Any other running motion disables the button, so a positioning run
						// cannot be started over it.
						GotoButtonEnabled = false;
						GotoButtonImageIndex = 0;
					}
				}
				else
				{
					if (motionMode != CMAXVarsT.MotionModeEnum.DemoSequence)
					{
						bool valid = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.GetVar().Valid;
						bool active = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Active.Value;
						// A start is offered only for a valid and active record, and never during
						// a demo sequence.
						GotoButtonEnabled = valid && active;
					}
					else
					{
						GotoButtonEnabled = false;
					}

					GotoButtonImageIndex = 0;
				}

			}
			else
			{
				GotoButtonEnabled = false;
				GotoButtonImageIndex = 0;
			}

		}
		#endregion

		#region SuspendDefaultHandling
		/// <summary>
		/// Suspends the default handling.
		/// </summary>
		private void SuspendDefaultHandling()
		{
			m_defaultHandlingSuspended = true;
		}
		#endregion

		#region ResumeDefaultHandling
		/// <summary>
		/// Resumes the default handling.
		/// </summary>
		private void ResumeDefaultHandling()
		{
			m_defaultHandlingSuspended = false;
		}
		#endregion

		#region UpdateProfileControls
		/// <summary>
		/// Updates the profile controls.
		/// </summary>
		private void UpdateProfileControls()
		{
			// sleep the default handling
			bool wasSuspended = m_defaultHandlingSuspended;
			SuspendDefaultHandling();

			// In position mode, setpoint, velocity and tolerance bind to the position variants;
			// the force branch binds them to the force variants. Both variants stay in the record,
			// so switching the mode does not lose either set.
			if (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.Value == CMAXVarsT.ControlTypeEnum.Position)
			{
				// position control mode
				vpSetPoint.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.SetPoint.Position;
				vpVelocity.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Velocity.Position;
				vpTolerance.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Tolerance.Position;

				vpSetPoint.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
				vpVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
				vpTolerance.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);

				cbxVelocityMonitoring.Enabled = false;
				cbxPositionMonitoring.Enabled = false;

				// The force ramp has no role in position control, so its field is deactivated and
				// its reset button is blanked and disabled.
				vpForceRamp.Deactivated = true;
				btnResetTolerance.TranslationKey = Translations.PositionListEntryDialogResetPositionControlToleranceButton.ID;
				// Clearing both the key and the text leaves the button empty, since a key alone
				// would still supply translated text.
				btnResetForceRamp.TranslationKey = string.Empty;
				btnResetForceRamp.Text = string.Empty;
				btnResetForceRamp.Enabled = false;

				CMAXVarsT.DriveProfileEnum driveProfile = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.DriveProfile.Value;


				// special profile selected, the velocity, accleration and deceleration
				// have no effect on the drive and are disabled
				if (driveProfile == CMAXVarsT.DriveProfileEnum.Optimized)
				{
					vpVelocity.Deactivated = true;
					vpAcceleration.Deactivated = true;
					vpDeceleration.Deactivated = true;

					btnResetVelocity.TranslationKey = string.Empty;
					btnResetVelocity.Text = string.Empty;
					btnResetVelocity.Enabled = false;
					btnResetAcceleration.TranslationKey = string.Empty;
					btnResetAcceleration.Text = string.Empty;
					btnResetAcceleration.Enabled = false;
					btnResetDeceleration.TranslationKey = string.Empty;
					btnResetDeceleration.Text = string.Empty;
					btnResetDeceleration.Enabled = false;
				}
				// standard profile selected
				else
				{
					vpVelocity.Deactivated = false;
					vpAcceleration.Deactivated = false;
					vpDeceleration.Deactivated = false;

					btnResetVelocity.TranslationKey = Translations.PositionListEntryDialogResetPositionControlVelocityButton.ID;
					btnResetAcceleration.TranslationKey = Translations.PositionListEntryDialogResetPositionControlAccelerationButton.ID;
					btnResetDeceleration.TranslationKey = Translations.PositionListEntryDialogResetPositionControlDecelerationButton.ID;

					btnResetVelocity.Enabled = true;
					btnResetAcceleration.Enabled = true;
					btnResetDeceleration.Enabled = true;
				}
			}
			else
			{
				// force control mode
				vpSetPoint.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.SetPoint.Force;
				vpVelocity.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Velocity.Force;
				vpTolerance.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Tolerance.Force;

				vpSetPoint.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);
				vpVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
				vpTolerance.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);

				cbxVelocityMonitoring.Enabled = true;
				cbxPositionMonitoring.Enabled = true;

				vpForceRamp.Deactivated = false;
				vpVelocity.Deactivated = false;
				// In force control, acceleration and deceleration are not used, while velocity and
				// force ramp stay editable.
				vpAcceleration.Deactivated = true;
				vpDeceleration.Deactivated = true;

				btnResetVelocity.TranslationKey = Translations.PositionListEntryDialogResetForceControlVelocityButton.ID;
				btnResetTolerance.TranslationKey = Translations.PositionListEntryDialogResetForceControlToleranceButton.ID;
				btnResetForceRamp.TranslationKey = Translations.PositionListEntryDialogResetForceControlForceRampButton.ID;

				btnResetVelocity.Enabled = true;
				btnResetForceRamp.Enabled = true;


				btnResetAcceleration.TranslationKey = string.Empty;
				btnResetAcceleration.Text = string.Empty;
				btnResetAcceleration.Enabled = false;
				btnResetDeceleration.TranslationKey = string.Empty;
				btnResetDeceleration.Text = string.Empty;
				btnResetDeceleration.Enabled = false;

			}

			// Resumed before the colour refresh, unless a caller had suspended it, so the colours
			// reflect the bits of the new binding.
			if (!wasSuspended)
				ResumeDefaultHandling();

			UpdateDefaultColors();
		}
		#endregion

		#region UpdateStepCondition
		/// <summary>
		/// Updates the step condition.
		/// </summary>
		private void UpdateStepCondition()
		{
			switch (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.StepCondition.Value)
			{
				case CMAXVarsT.StepConditionEnum.Time:
				case CMAXVarsT.StepConditionEnum.Stop:
				case CMAXVarsT.StepConditionEnum.MC:
					// Time-based conditions bind the preselection to its time variable with the
					// literal unit type "Time"; the others use the axis position or force unit.
					vpPreselection.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Preselection.Time;
					vpPreselection.Deactivated = false;
					vpPreselection.UnitType = "Time";
					break;

				case CMAXVarsT.StepConditionEnum.Stroke:
				case CMAXVarsT.StepConditionEnum.Position:
				case CMAXVarsT.StepConditionEnum.StrokeAfterForce:
				case CMAXVarsT.StepConditionEnum.PositionAtForce:
					vpPreselection.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Preselection.Position;
					vpPreselection.Deactivated = false;
					vpPreselection.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
					break;

				case CMAXVarsT.StepConditionEnum.Force:
					vpPreselection.ValueVarLink = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Preselection.Force;
					vpPreselection.Deactivated = false;
					vpPreselection.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);
					break;

				default:
					// Conditions without a preselection keep the previous binding but deactivate
					// the field and blank its unit.
					vpPreselection.Deactivated = true;
					vpPreselection.UnitType = string.Empty;
					vpPreselection.UnitText = string.Empty;
					break;
			}
		}

		#endregion

		#region UpdateMassLabel
		/// <summary>
		/// Updates the label describing the Auxiliary mass.
		/// </summary>
		private void UpdateMassLabel()
		{
			// Linear axes show a mass label and other axes show a moment label; the bound variable
			// is the same.
			if (Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.Value)
			{
				vpAuxiliaryMass.LabelTranslationKey = Translations.PositionListEntryDialogAuxiliaryMassValuePanel.ID;
			}
			else
			{
				vpAuxiliaryMass.LabelTranslationKey = Translations.PositionListEntryDialogAuxiliaryMomentValuePanel.ID;
			}
		}
		#endregion

		#region UpdateDefaultColors
		/// <summary>
		/// Updates the colors of the fields, that are set to their default values.
		/// </summary>
		private void UpdateDefaultColors()
		{
			// A cleared bit means default, shown grey. Velocity and tolerance read the position or
			// force bit according to the current control type.
			if (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.Value == CMAXVarsT.ControlTypeEnum.Position)
				SetDefaultColor(vpVelocity, !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.PositionVelocity));
			else
				SetDefaultColor(vpVelocity, !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.ForceVelocity));

			SetDefaultColor(vpAuxiliaryMass, !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.AuxiliaryMass));
			SetDefaultColor(vpAcceleration, !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.Acceleration));
			SetDefaultColor(vpDeceleration, !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.Deceleration));

			if (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.Value == CMAXVarsT.ControlTypeEnum.Position)
				SetDefaultColor(vpTolerance, !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.PositionTolerance));
			else
				SetDefaultColor(vpTolerance, !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.ForceTolerance));

			SetDefaultColor(vpForceRamp, !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.ForceRamp));
		}

		/// <summary>
		/// Sets the colour of the given panel is to indicate that it contains a default value based on the given
		/// condition.
		/// </summary>
		/// <param name="val">The value panel to update.</param>
		/// <param name="DefValue">A condition of whether to set the controls colour to indicate a default or not.</param>
		private static void SetDefaultColor(ValuePanel val, bool DefValue)
		{
			// Grey marks a default; any user value uses the normal window text colour.
			if (DefValue)
			{
				val.ValueForeColor = Color.DarkGray;
			}
			else
			{
				val.ValueForeColor = SystemColors.WindowText;
			}
		}
		#endregion

		#region SetDefaultIfRequired
		/// <summary>
		/// Sets the default value indices, if required.
		/// </summary>
		/// <param name="variable">The variable, for which the default check should be applied.</param>
		private void SetDefaultIfRequired(SimpleVar variable)
		{
			// While suspended, changes neither touch default bits nor refresh colours; callers
			// refresh the colours themselves after resuming.
			if (!DefaultHandlingSuspended)
			{
				// the enumeration PositionTableConstants.BitPosition hol all bit positions that
				// defaults are needed to be set for (e.G. the bit name ConditionLocked)
				// if the name of the changed value equals the enumeration name, the defaults
				// should be checked and set accordingly.
				try
				{
					// Maps the name of the changed variable's parent onto a BitPosition member. A
					// name that is not a member makes Enum.Parse throw ArgumentException; it is
					// swallowed, so such a change sets no default bit, but the colours are still
					// refreshed.
					PositionTableConstants.BitPosition bit = (PositionTableConstants.BitPosition)Enum.Parse(
						typeof(PositionTableConstants.BitPosition), variable.Parent.Name);
					PositionTableParameterManager.SetDefaultsForRowIfRequired(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, bit);
				}
				catch (ArgumentException)
				{
				}

				// update the gui, so that the correct colors are shown
				UpdateDefaultColors();
			}
		}

		/// <summary>
		/// Sets the default value indices, if required.
		/// </summary>
		/// <param name="bitPosition">The bit position, for which the default check should apply.</param>
		private void SetNoDefault(PositionTableConstants.BitPosition bitPosition)
		{
			if (!DefaultHandlingSuspended)
			{
				// Bit true means the field holds a user value; SetDefaultValue writes false.
				// Unlike SetDefaultValue, this honours the suspend flag.
				PositionTableParameterManager.SetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, bitPosition, true);

				// update the gui, so that the correct colors are shown
				UpdateDefaultColors();
			}
		}
		#endregion

		#region SetDefaultValue
		/// <summary>
		/// Sets the default value for the given bit position.
		/// </summary>
		/// <param name="bitPosition">The bit position, for which the default value should be set.</param>
		private void SetDefaultValue(PositionTableConstants.BitPosition bitPosition)
		{
			// Clears the bit regardless of the suspend flag, so the reset buttons and the record
			// setup in JumpToPosition always take effect.
			PositionTableParameterManager.SetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, bitPosition, false);
			UpdateDefaultColors();
		}
		#endregion

		#region ShowDialogCommandMessageHandler
		/// <summary>
		/// Shows the position list entry dialog.
		/// </summary>
		/// <param name="provider">The system interface.</param>
		/// <param name="axisIndex">Index of the axis.</param>
		/// <param name="tableIndex">Index of the table.</param>
		public static void ShowDialog(IEditorServiceProvider provider, int axisIndex, int tableIndex)
		{
			// make sure that the temporary position table item is cleared
			PositionTableParameterManager positionTableParameterManager = new PositionTableParameterManager(provider, axisIndex);
			// The temporary item is cleared before the dialog binds to it, so nothing from an
			// earlier session shows.
			positionTableParameterManager.ClearPositionTableItem(ParamsAccessor.GetParams(provider).CMAX.Axis[axisIndex].TempPositionTableItem);

			using (PositionListEntryDialog dlg = new PositionListEntryDialog(axisIndex))
			{
				// Suspended while the provider and start index are set, so the value changes
				// raised during setup leave the default bits alone.
				dlg.SuspendDefaultHandling();
				dlg.ServiceProvider = provider;
				dlg.DisplayedVariables = new string[]{ 
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.ControlType.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.DriveProfile.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Reference.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.SetPoint.Position.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.SetPoint.Force.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Velocity.Position.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Velocity.Force.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.AuxiliaryMass.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Acceleration.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Deceleration.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.QualityClass.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Tolerance.Position.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Tolerance.Force.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.VelocityMonitoring.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.PositionMonitoring.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.ForceRamp.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.ConditionLocked.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.StepCondition.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Preselection.Time.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Comment.FullName,
													  dlg.Params.CMAX.Axis[axisIndex].TempPositionTableItem.Active.FullName,
												  };
				dlg.PositionListVariableName = dlg.Params.CMAX.Axis[axisIndex].PositionTable.GetVar().FullName;
				// The base class index is 1-based, while tableIndex is 0-based.
				dlg.ActualPositionTableIndex = tableIndex + 1;

				// Resumed before ShowDialog, so user edits are tracked from the first input.
				dlg.ResumeDefaultHandling();

				dlg.PositionAndSizeButtons();
				// open the dialog
				dlg.ShowDialog();
			}
		}
		#endregion

		#region MassInfoChanged
		/// <summary>
		/// Called, when the mass info or the validity of the auxiliary mass changed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void MassInfoChanged(object sender, System.EventArgs e)
		{
			OnMassInfoChanged();
		}
		#endregion

		#region OnMassInfoChanged
		/// <summary>
		/// Reacts to the event, that the mass info value has been changed.
		/// </summary>
		private void OnMassInfoChanged()
		{
			vpAuxiliaryMass.ValueBackColor = CMAXLogic.GetMassInfoColor(Params.CMAX.Axis[AxisIndex].TempPositionTableItem.MassInfo.Value);
			vpAuxiliaryMass.ValueToolTip = CMAXLogic.GetMassInfoToolTip(Params.CMAX.Axis[AxisIndex].TempPositionTableItem.MassInfo.Value, Translations);

			// get the correct translation and the visibility for the info icon
			CMAXVarsT.MassInfoEnum massInfo = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.MassInfo.Value;
			// The tooltip key follows the same mass info value that colours the field.
			string key = CMAXLogic.GetMassInfoToolTipTranslationKey(Params.CMAX.Axis[AxisIndex].TempPositionTableItem.MassInfo.Value, Translations);
			bool aux_valid = Params.CMAX.Axis[AxisIndex].TempPositionTableItem.AuxiliaryMass.Valid;

			// The info icon appears only when the auxiliary mass is valid and its mass info is not
			// green.
			infoControl0.Visible = aux_valid && (massInfo != CMAXVarsT.MassInfoEnum.Green);
			infoControl0.TranslationKey = key;
		}
		#endregion

		#endregion

		#region Event Handler


		#region MotionMode_ValueChanged
		/// <summary>
		/// Called, when the motion mode has been changed.
		/// </summary>
		/// <param name="sender">The sender of the MotionMode_ValueChanged event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void MotionMode_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateGotoButton();
		}
		#endregion

		#region Moving_ValueChanged
		/// <summary>
		/// Called, when the moving state has been changed.
		/// </summary>
		/// <param name="sender">The sender of the Moving_ValueChanged event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void Moving_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateGotoButton();
		}
		#endregion

		#region TempPositionTableItem_ValidChanged
		/// <summary>
		/// Called, when the temporary position table items validity changed.
		/// </summary>
		/// <param name="sender">The sender of the TempPositionTableItem_ValidChanged event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void TempPositionTableItem_ValidChanged(object sender, System.EventArgs e)
		{
			UpdateGotoButton();
		}
		#endregion

		#region ControlType_ValueChanged
		/// <summary>
		/// Called, when the control types value changed.
		/// </summary>
		/// <param name="sender">The sender of the ControlType_ValueChanged event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ControlType_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateProfileControls();
			UpdateStepCondition();
		}
		#endregion

		#region DriveProfile_ValueChanged
		/// <summary>
		/// Called, when the drive profile value changed.
		/// </summary>
		/// <param name="sender">The sender of the DriveProfile_ValueChanged event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void DriveProfile_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateProfileControls();
			UpdateStepCondition();
		}
		#endregion

		#region StepCondition_ValueChanged
		/// <summary>
		/// Called, when the step condition value changed.
		/// </summary>
		/// <param name="sender">The sender of the StepCondition_ValueChanged event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void StepCondition_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateProfileControls();
			UpdateStepCondition();
		}
		#endregion

		#region DisplayValue_ValueChanged
		/// <summary>
		/// Called, when a display value gets changed.
		/// </summary>
		/// <param name="sender">The sender of the DisplayValue_ValueChanged event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void DisplayValue_ValueChanged(object sender, System.EventArgs e)
		{
			// Every variable routed here must be a SimpleVar, or the cast throws
			// InvalidCastException.
			SetDefaultIfRequired((SimpleVar)sender);
		}
		#endregion

		#region Active_ValueChanged
		/// <summary>
		/// Called, when the <see langword="Active"/> value changed.
		/// </summary>
		/// <param name="sender">The sender of the Active_ValueChanged event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void Active_ValueChanged(object sender, System.EventArgs e)
		{
			// Mirrors the check box into the Active bit of the record, then re-evaluates GoTo,
			// which needs an active record.
			PositionTableParameterManager.SetPNU403Bit(Params.CMAX.Axis[AxisIndex].TempPositionTableItem, PositionTableConstants.BitPosition.Active, cbxActive.Checked);
			UpdateGotoButton();
		}
		#endregion

		#region vpVelocity_ValueTextChanged
		/// <summary>
		/// Handles the ValueTextChanged event of the vpVelocity control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpVelocity_ValueTextChanged(object sender, System.EventArgs e)
		{
			if (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.Value == CMAXVarsT.ControlTypeEnum.Position)
				SetNoDefault(PositionTableConstants.BitPosition.PositionVelocity);
			else
				SetNoDefault(PositionTableConstants.BitPosition.ForceVelocity);
		}
		#endregion

		#region vpAuxiliaryMass_ValueTextChanged
		/// <summary>
		/// Handles the ValueTextChanged event of the vpAuxiliaryMass control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpAuxiliaryMass_ValueTextChanged(object sender, System.EventArgs e)
		{
			SetNoDefault(PositionTableConstants.BitPosition.AuxiliaryMass);
		}
		#endregion

		#region vpAcceleration_ValueTextChanged
		/// <summary>
		/// Handles the ValueTextChanged event of the vpAcceleration control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpAcceleration_ValueTextChanged(object sender, System.EventArgs e)
		{
			SetNoDefault(PositionTableConstants.BitPosition.Acceleration);
		}
		#endregion

		#region vpDeceleration_ValueTextChanged
		/// <summary>
		/// Handles the ValueTextChanged event of the vpDeceleration control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpDeceleration_ValueTextChanged(object sender, System.EventArgs e)
		{
			SetNoDefault(PositionTableConstants.BitPosition.Deceleration);
		}
		#endregion

		#region vpTolerance_ValueTextChanged
		/// <summary>
		/// Handles the ValueTextChanged event of the vpTolerance control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpTolerance_ValueTextChanged(object sender, System.EventArgs e)
		{
			if (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.Value == CMAXVarsT.ControlTypeEnum.Position)
				SetNoDefault(PositionTableConstants.BitPosition.PositionTolerance);
			else
				SetNoDefault(PositionTableConstants.BitPosition.ForceTolerance);
		}
		#endregion

		#region vpForceRamp_ValueTextChanged
		/// <summary>
		/// Handles the ValueTextChanged event of the vpForceRamp control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpForceRamp_ValueTextChanged(object sender, System.EventArgs e)
		{
			SetNoDefault(PositionTableConstants.BitPosition.ForceRamp);
		}
		#endregion

		#region btnResetVelocity_Click
		/// <summary>
		/// Handles the Click event of the btnResetVelocity control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnResetVelocity_Click(object sender, System.EventArgs e)
		{
			if (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.Value == CMAXVarsT.ControlTypeEnum.Position)
				SetDefaultValue(PositionTableConstants.BitPosition.PositionVelocity);
			else
				SetDefaultValue(PositionTableConstants.BitPosition.ForceVelocity);
		}
		#endregion

		#region btnResetAuxiliaryMass_Click
		/// <summary>
		/// Handles the Click event of the btnResetAuxiliaryMass control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnResetAuxiliaryMass_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(PositionTableConstants.BitPosition.AuxiliaryMass);
		}
		#endregion

		#region btnResetAcceleration_Click
		/// <summary>
		/// Handles the Click event of the btnResetAcceleration control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnResetAcceleration_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(PositionTableConstants.BitPosition.Acceleration);
		}
		#endregion

		#region btnResetDeceleration_Click
		/// <summary>
		/// Handles the Click event of the btnResetDeceleration control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnResetDeceleration_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(PositionTableConstants.BitPosition.Deceleration);
		}
		#endregion

		#region btnResetTolerance_Click
		/// <summary>
		/// Handles the Click event of the btnResetTolerance control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnResetTolerance_Click(object sender, System.EventArgs e)
		{
			if (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.ControlType.Value == CMAXVarsT.ControlTypeEnum.Position)
				SetDefaultValue(PositionTableConstants.BitPosition.PositionTolerance);
			else
				SetDefaultValue(PositionTableConstants.BitPosition.ForceTolerance);
		}
		#endregion

		#region btnResetForceRamp_Click
		/// <summary>
		/// Handles the Click event of the btnResetForceRamp control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnResetForceRamp_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(PositionTableConstants.BitPosition.ForceRamp);
		}
		#endregion

		#region vpVelocity_TextGotFocus
		/// <summary>
		/// Handles the TextGotFocus event of the vpVelocity control.
		/// </summary>
		/// <param name="sender">The vpVelocity.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpVelocity_TextGotFocus(object sender, System.EventArgs e)
		{
			// Attached only while the text box has focus, so only the user's typing clears the
			// default mark. Values written by code (switching records, reset buttons, copying the
			// record) also raise ValueTextChanged, but at those times no handler is attached.
			vpVelocity.ValueTextChanged += new System.EventHandler(this.vpVelocity_ValueTextChanged);
		}
		#endregion

		#region vpVelocity_TextLostFocus
		/// <summary>
		/// Handles the TextLostFocus event of the vpVelocity control.
		/// </summary>
		/// <param name="sender">The vpVelocity.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpVelocity_TextLostFocus(object sender, System.EventArgs e)
		{
			// Must pair with the attach in TextGotFocus. Without it, the next programmatic update
			// would mark the field as user-set, and each new focus would add another handler.
			vpVelocity.ValueTextChanged -= vpVelocity_ValueTextChanged;
		}
		#endregion

		#region vpAuxiliaryMass_TextGotFocus
		/// <summary>
		/// Handles the TextGotFocus event of the vpAuxiliaryMass control.
		/// </summary>
		/// <param name="sender">The vpAuxiliaryMass.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpAuxiliaryMass_TextGotFocus(object sender, System.EventArgs e)
		{
			// Same focus-bound attach as for velocity, so only user edits mark the mass as
			// non-default.
			vpAuxiliaryMass.ValueTextChanged += new System.EventHandler(this.vpAuxiliaryMass_ValueTextChanged);
		}
		#endregion

		#region vpAuxiliaryMass_TextLostFocus
		/// <summary>
		/// Handles the TextLostFocus event of the vpAuxiliaryMass control.
		/// </summary>
		/// <param name="sender">The vpAuxiliaryMass.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpAuxiliaryMass_TextLostFocus(object sender, System.EventArgs e)
		{
			vpAuxiliaryMass.ValueTextChanged -= vpAuxiliaryMass_ValueTextChanged;
		}
		#endregion

		#region vpAcceleration_TextGotFocus
		/// <summary>
		/// Handles the TextGotFocus event of the vpAcceleration control.
		/// </summary>
		/// <param name="sender">The vpAcceleration.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpAcceleration_TextGotFocus(object sender, System.EventArgs e)
		{
			// Same focus-bound attach as for velocity, so only user edits mark the acceleration as
			// non-default.
			vpAcceleration.ValueTextChanged += new System.EventHandler(this.vpAcceleration_ValueTextChanged);
		}
		#endregion

		#region vpAcceleration_TextLostFocus
		/// <summary>
		/// Handles the TextLostFocus event of the vpAcceleration control.
		/// </summary>
		/// <param name="sender">The vpAcceleration.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpAcceleration_TextLostFocus(object sender, System.EventArgs e)
		{
			vpAcceleration.ValueTextChanged -= vpAcceleration_ValueTextChanged;
		}
		#endregion

		#region vpDeceleration_TextGotFocus
		/// <summary>
		/// Handles the TextGotFocus event of the vpDeceleration control.
		/// </summary>
		/// <param name="sender">The vpDeceleration.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpDeceleration_TextGotFocus(object sender, System.EventArgs e)
		{
			// Same focus-bound attach as for velocity, so only user edits mark the deceleration as
			// non-default.
			vpDeceleration.ValueTextChanged += new System.EventHandler(this.vpDeceleration_ValueTextChanged);
		}
		#endregion

		#region vpDeceleration_TextLostFocus
		/// <summary>
		/// Handles the TextLostFocus event of the vpDeceleration control.
		/// </summary>
		/// <param name="sender">The vpDeceleration.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpDeceleration_TextLostFocus(object sender, System.EventArgs e)
		{
			vpDeceleration.ValueTextChanged -= vpDeceleration_ValueTextChanged;
		}
		#endregion

		#region vpForceRamp_TextGotFocus
		/// <summary>
		/// Handles the TextGotFocus event of the vpForceRamp control.
		/// </summary>
		/// <param name="sender">The vpForceRamp.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpForceRamp_TextGotFocus(object sender, System.EventArgs e)
		{
			// Same focus-bound attach as for velocity, so only user edits mark the force ramp as
			// non-default.
			vpForceRamp.ValueTextChanged += new System.EventHandler(this.vpForceRamp_ValueTextChanged);
		}
		#endregion

		#region vpForceRamp_TextLostFocus
		/// <summary>
		/// Handles the TextLostFocus event of the vpForceRamp control.
		/// </summary>
		/// <param name="sender">The vpForceRamp.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpForceRamp_TextLostFocus(object sender, System.EventArgs e)
		{
			vpForceRamp.ValueTextChanged -= vpForceRamp_ValueTextChanged;
		}
		#endregion

		#region vpTolerance_TextGotFocus
		/// <summary>
		/// Handles the TextGotFocus event of the vpTolerance control.
		/// </summary>
		/// <param name="sender">The vpTolerance.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpTolerance_TextGotFocus(object sender, System.EventArgs e)
		{
			// Same focus-bound attach as for velocity, so only user edits mark the tolerance as
			// non-default.
			vpTolerance.ValueTextChanged += new System.EventHandler(this.vpTolerance_ValueTextChanged);
		}
		#endregion

		#region vpTolerance_TextLostFocus
		/// <summary>
		/// Handles the TextLostFocus event of the vpTolerance control.
		/// </summary>
		/// <param name="sender">The vpTolerance.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpTolerance_TextLostFocus(object sender, System.EventArgs e)
		{
			vpTolerance.ValueTextChanged -= vpTolerance_ValueTextChanged;
		}
		#endregion

		#region vpVelocity_Validated
		/// <summary>
		/// Handles the Validated event of the vpVelocity control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void vpVelocity_Validated(object sender, System.EventArgs e)
		{
			// Check the velocity only when no up- or download is running
			if (!Params.Runtime.Mode.UpOrDownloading.Value)
			{
			// If velocity is 0, sometimes axis will not reach end position.
			if (Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Velocity.Force.Value == 0)
			{
				// Shown asynchronously, so the validation event is not blocked. It fires only
				// outside up- and download, when values change without user input.
				MessageBoxCommandEventArgs args = new MessageBoxCommandEventArgs(Translations.MessageBoxForceVelocityNullWarning.ID, Translations.MessageBoxForceVelocityNullWarningTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				ServiceProvider.SendCommand("ShowMessageBoxAsyncCommand", args);
					}
			}

		}
		#endregion

		#endregion
	}
}
