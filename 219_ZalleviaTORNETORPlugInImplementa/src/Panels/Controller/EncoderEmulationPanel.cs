/*
 * Edits the drive's encoder emulation settings: number of increments, offset angle, three option
 * flags and which position is sent to the encoder output. Each control is bound by full variable
 * name to a parameter under Params.CmmpAs.Controller.EncoderEmulation. InitSP subscribes to four
 * external parameters (cam function used, master type, encoder emulation used, control interface),
 * and CleanupSP unsubscribes from them. Their handlers either refresh radio button labels and
 * enabled states, or overwrite the encoder output value when the current choice no longer fits.
 * The CommunicationAdapter property lists the same bound values for the upload and download pages.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Back;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Translation;

using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller
{
	public class EncoderEmulationPanel : CmmpAsMainPage
	{
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxSupressZeroPulse;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxDisableTraceAB;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxEncoderData;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptions;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOffsetAngle;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxReversalOfRotationAngle;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxEncoderOutput;
		/// <summary>
		/// These three radio buttons form one group over a single EncoderOutput variable;
		/// SetupDataBinding gives each one its enum value.
		/// </summary>
		private Zallevia.EditorSDK.Forms.RadioButton rBVirtualMasterPosition;
		private Zallevia.EditorSDK.Forms.RadioButton rBActualSlavePosition;
		private Zallevia.EditorSDK.Forms.RadioButton rBSetpointSlavePosition;
		/// <summary>
		/// Holds only the number-of-increments tooltip and gets its ServiceProvider in InitSP.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
		private Zallevia.EditorSDK.Forms.TextBox textBoxNumberOfIncrements;
		private Zallevia.EditorSDK.Forms.Label labelNumberOfIncrements;
	
		/// <summary>
		/// Owns the group boxes, radio buttons and tooltip provider created with it, so Dispose
		/// releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Windows Form designer generated code
		/// <summary>
		/// Initialize the Designer variables
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.checkBoxSupressZeroPulse = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxDisableTraceAB = new Zallevia.EditorSDK.Forms.CheckBox();
			this.groupBoxEncoderData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.textBoxNumberOfIncrements = new Zallevia.EditorSDK.Forms.TextBox();
			this.labelNumberOfIncrements = new Zallevia.EditorSDK.Forms.Label();
			this.valuePanelOffsetAngle = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.checkBoxReversalOfRotationAngle = new Zallevia.EditorSDK.Forms.CheckBox();
			this.groupBoxEncoderOutput = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.rBSetpointSlavePosition = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.rBActualSlavePosition = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.rBVirtualMasterPosition = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
			this.groupBoxEncoderData.SuspendLayout();
			this.groupBoxOptions.SuspendLayout();
			this.groupBoxEncoderOutput.SuspendLayout();
			this.SuspendLayout();
			//
			// checkBoxSupressZeroPulse
			//
			this.checkBoxSupressZeroPulse.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxSupressZeroPulse.CheckedVarLink = null;

			this.checkBoxSupressZeroPulse.Location = new System.Drawing.Point(8, 48);
			this.checkBoxSupressZeroPulse.Name = "checkBoxSupressZeroPulse";
			this.checkBoxSupressZeroPulse.Size = new System.Drawing.Size(160, 24);
			this.checkBoxSupressZeroPulse.TabIndex = 1;
			this.checkBoxSupressZeroPulse.Text = "checkBoxSupressZeroPulse";
			//
			// checkBoxDisableTraceAB
			//
			this.checkBoxDisableTraceAB.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxDisableTraceAB.CheckedVarLink = null;

			this.checkBoxDisableTraceAB.Location = new System.Drawing.Point(8, 24);
			this.checkBoxDisableTraceAB.Name = "checkBoxDisableTraceAB";
			this.checkBoxDisableTraceAB.Size = new System.Drawing.Size(160, 24);
			this.checkBoxDisableTraceAB.TabIndex = 0;
			this.checkBoxDisableTraceAB.Text = "checkBoxDisableTraceAB";
			//
			// groupBoxEncoderData
			//
			this.groupBoxEncoderData.ComponentsEnabled = true;
			this.groupBoxEncoderData.Controls.Add(this.textBoxNumberOfIncrements);
			this.groupBoxEncoderData.Controls.Add(this.labelNumberOfIncrements);
			this.groupBoxEncoderData.Controls.Add(this.valuePanelOffsetAngle);
			this.groupBoxEncoderData.Location = new System.Drawing.Point(8, 8);
			this.groupBoxEncoderData.Name = "groupBoxEncoderData";
			this.groupBoxEncoderData.Size = new System.Drawing.Size(256, 88);
			this.groupBoxEncoderData.TabIndex = 0;
			this.groupBoxEncoderData.TabStop = false;
			this.groupBoxEncoderData.Text = "groupBoxEncoderData";
			this.groupBoxEncoderData.TranslationKey = null;
			//
			// textBoxNumberOfIncrements
			//
			this.textBoxNumberOfIncrements.Location = new System.Drawing.Point(152, 21);
			this.textBoxNumberOfIncrements.Name = "textBoxNumberOfIncrements";
			this.textBoxNumberOfIncrements.Size = new System.Drawing.Size(52, 20);
			this.textBoxNumberOfIncrements.TabIndex = 3;
			this.textBoxNumberOfIncrements.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxNumberOfIncrements.ValueVarLink = null;
			//
			// labelNumberOfIncrements
			//
			this.labelNumberOfIncrements.Location = new System.Drawing.Point(8, 24);
			this.labelNumberOfIncrements.Name = "labelNumberOfIncrements";
			this.labelNumberOfIncrements.Size = new System.Drawing.Size(141, 23);
			this.labelNumberOfIncrements.TabIndex = 2;
			this.labelNumberOfIncrements.Text = "Number Of Increments:";
			this.labelNumberOfIncrements.TextVarLink = null;
			//
			// valuePanelOffsetAngle
			//
			this.valuePanelOffsetAngle.Command = null;
			this.valuePanelOffsetAngle.DisplayFormat.FormatString = "CD1";
			this.valuePanelOffsetAngle.EditFormat.FormatString = "CD1";
			this.valuePanelOffsetAngle.LabelText = "valuePanelOffsetAngle";
			this.valuePanelOffsetAngle.LabelWidth = 144;
			this.valuePanelOffsetAngle.LinkedVar = null;
			this.valuePanelOffsetAngle.Location = new System.Drawing.Point(8, 48);
			this.valuePanelOffsetAngle.MaxValue = 0;
			this.valuePanelOffsetAngle.MinValue = 0;
			this.valuePanelOffsetAngle.Name = "valuePanelOffsetAngle";
			this.valuePanelOffsetAngle.Size = new System.Drawing.Size(240, 24);
			this.valuePanelOffsetAngle.TabIndex = 1;
			this.valuePanelOffsetAngle.UnitWidth = 40;
			this.valuePanelOffsetAngle.ValueMaxLength = 30;
			this.valuePanelOffsetAngle.ValueText = "";
			//
			// groupBoxOptions
			//
			this.groupBoxOptions.ComponentsEnabled = true;
			this.groupBoxOptions.Controls.Add(this.checkBoxReversalOfRotationAngle);
			this.groupBoxOptions.Controls.Add(this.checkBoxSupressZeroPulse);
			this.groupBoxOptions.Controls.Add(this.checkBoxDisableTraceAB);
			this.groupBoxOptions.Location = new System.Drawing.Point(8, 104);
			this.groupBoxOptions.Name = "groupBoxOptions";
			this.groupBoxOptions.Size = new System.Drawing.Size(256, 112);
			this.groupBoxOptions.TabIndex = 1;
			this.groupBoxOptions.TabStop = false;
			this.groupBoxOptions.Text = "groupBoxOptions";
			this.groupBoxOptions.TranslationKey = null;
			//
			// checkBoxReversalOfRotationAngle
			//
			this.checkBoxReversalOfRotationAngle.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxReversalOfRotationAngle.CheckedVarLink = null;

			this.checkBoxReversalOfRotationAngle.Location = new System.Drawing.Point(8, 72);
			this.checkBoxReversalOfRotationAngle.Name = "checkBoxReversalOfRotationAngle";
			this.checkBoxReversalOfRotationAngle.Size = new System.Drawing.Size(160, 30);
			this.checkBoxReversalOfRotationAngle.TabIndex = 2;
			this.checkBoxReversalOfRotationAngle.Text = "checkBoxReversalOfRotationAngle";
			//
			// groupBoxEncoderOutput
			//
			this.groupBoxEncoderOutput.ComponentsEnabled = true;
			this.groupBoxEncoderOutput.Controls.Add(this.rBSetpointSlavePosition);
			this.groupBoxEncoderOutput.Controls.Add(this.rBActualSlavePosition);
			this.groupBoxEncoderOutput.Controls.Add(this.rBVirtualMasterPosition);
			this.groupBoxEncoderOutput.Location = new System.Drawing.Point(8, 224);
			this.groupBoxEncoderOutput.Name = "groupBoxEncoderOutput";
			this.groupBoxEncoderOutput.Size = new System.Drawing.Size(256, 104);
			this.groupBoxEncoderOutput.TabIndex = 2;
			this.groupBoxEncoderOutput.TabStop = false;
			this.groupBoxEncoderOutput.Text = "groupBoxEncoderOutput";
			this.groupBoxEncoderOutput.TranslationKey = null;
			//
			// rBSetpointSlavePosition
			//
			this.rBSetpointSlavePosition.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.rBSetpointSlavePosition.Location = new System.Drawing.Point(8, 72);
			this.rBSetpointSlavePosition.Name = "rBSetpointSlavePosition";
			this.rBSetpointSlavePosition.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rBSetpointSlavePosition.Size = new System.Drawing.Size(160, 24);
			this.rBSetpointSlavePosition.TabIndex = 5;
			this.rBSetpointSlavePosition.Text = "rBSetpointSlavePosition";
			this.rBSetpointSlavePosition.TranslationKey = null;
			//
			// rBActualSlavePosition
			//
			this.rBActualSlavePosition.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.rBActualSlavePosition.Location = new System.Drawing.Point(8, 48);
			this.rBActualSlavePosition.Name = "rBActualSlavePosition";
			this.rBActualSlavePosition.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rBActualSlavePosition.Size = new System.Drawing.Size(160, 24);
			this.rBActualSlavePosition.TabIndex = 4;
			this.rBActualSlavePosition.Text = "rBActualSlavePosition";
			this.rBActualSlavePosition.TranslationKey = null;
			//
			// rBVirtualMasterPosition
			//
			this.rBVirtualMasterPosition.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.rBVirtualMasterPosition.Location = new System.Drawing.Point(8, 24);
			this.rBVirtualMasterPosition.Name = "rBVirtualMasterPosition";
			this.rBVirtualMasterPosition.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.rBVirtualMasterPosition.Size = new System.Drawing.Size(160, 24);
			this.rBVirtualMasterPosition.TabIndex = 3;
			this.rBVirtualMasterPosition.Text = "rBVirtualMaster";
			this.rBVirtualMasterPosition.TranslationKey = null;
			//
			// EncoderEmulationPanel
			//
			this.Controls.Add(this.groupBoxEncoderOutput);
			this.Controls.Add(this.groupBoxOptions);
			this.Controls.Add(this.groupBoxEncoderData);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "EncoderEmulationPanel";
			this.Size = new System.Drawing.Size(937, 801);
			this.groupBoxEncoderData.ResumeLayout(false);
			this.groupBoxEncoderData.PerformLayout();
			this.groupBoxOptions.ResumeLayout(false);
			this.groupBoxEncoderOutput.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public EncoderEmulationPanel()
		{
			// Builds only the layout; variable links, units, texts and help are filled in later by
			// the Setup overrides.
			InitializeComponent();
		}

		#region ShowableObject.Implementation

		protected override void InitSP()
		{
			base.InitSP();

			// These four subscriptions are removed in CleanupSP; both lists must stay matched, or
			// the parameters keep calling into this panel after cleanup.
			Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged += new EventHandler(CamFunctionUsed_ValueChanged);
			Params.CamMotionPlanData.MasterSettings.Type.ValueChanged += new EventHandler(MasterType_ValueChanged);
			Params.CmmpAs.ApplicationData.Operation.OperationModeData.EncoderEmulation.Used.ValueChanged += new EventHandler(EncoderEmulationUsed_ValueChanged);
			Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += new EventHandler(ControlInterface_ValueChanged);
			
			toolTipProvider.SetToolTip(this.textBoxNumberOfIncrements, Translations.LimitX11NumberOfIncrements.ID);
			toolTipProvider.ServiceProvider = this.ServiceProvider;

			// Runs once at start so the labels and enabled states match the current values before
			// any change event arrives.
			UpdateControls();
		}

		protected override void CleanupSP()
		{
			// Unsubscribing with a new delegate works because delegates to the same method on the
			// same instance compare equal.
			Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged -= new EventHandler(CamFunctionUsed_ValueChanged);
			Params.CamMotionPlanData.MasterSettings.Type.ValueChanged -= new EventHandler(MasterType_ValueChanged);
			Params.CmmpAs.ApplicationData.Operation.OperationModeData.EncoderEmulation.Used.ValueChanged -= new EventHandler(EncoderEmulationUsed_ValueChanged);
			Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= new EventHandler(ControlInterface_ValueChanged);

			base.CleanupSP();
		}

		protected override void SetupDataBinding()
		{
			// Each button carries the EncoderOutputEnum value it stands for, and all three point
			// at the same EncoderOutput variable.
			rBVirtualMasterPosition.GroupIndex = (int)CMMPASVarsT.EncoderOutputEnum.VirtualMasterPosition;
			rBActualSlavePosition.GroupIndex = (int)CMMPASVarsT.EncoderOutputEnum.ActualPosition;
			rBSetpointSlavePosition.GroupIndex = (int)CMMPASVarsT.EncoderOutputEnum.SetpointPosition;

			checkBoxSupressZeroPulse.CheckedVar = Params.CmmpAs.Controller.EncoderEmulation.SupressZeroPulse.FullName;
			checkBoxDisableTraceAB.CheckedVar = Params.CmmpAs.Controller.EncoderEmulation.DisableABTrace.FullName;
			textBoxNumberOfIncrements.ValueVar = Params.CmmpAs.Controller.EncoderEmulation.NumberOfIncrements.FullName;
			valuePanelOffsetAngle.ValueVar = Params.CmmpAs.Controller.EncoderEmulation.OffsetAngle.FullName;
			checkBoxReversalOfRotationAngle.CheckedVar = Params.CmmpAs.Controller.EncoderEmulation.ReversalOfRotationAngle.FullName;
			rBVirtualMasterPosition.GroupVar = Params.CmmpAs.Controller.EncoderEmulation.EncoderOutput.FullName;
			rBActualSlavePosition.GroupVar = Params.CmmpAs.Controller.EncoderEmulation.EncoderOutput.FullName;
			rBSetpointSlavePosition.GroupVar = Params.CmmpAs.Controller.EncoderEmulation.EncoderOutput.FullName;
		}

		protected override void SetupUnitTypes()
		{
			// Pairs with the "CD1" display and edit formats set in InitializeComponent.
			valuePanelOffsetAngle.UnitType = "Degree";
		}

		protected override void SetupTranslations()
		{
			this.checkBoxSupressZeroPulse.TranslationKey = Translations.EncoderEmulationSupressZeroPulse.ID;
			this.checkBoxDisableTraceAB.TranslationKey = Translations.EncoderEmulationDisableTraceAB.ID;
			this.labelNumberOfIncrements.TranslationKey = Translations.EncoderEmulationNumberOfIncrements.ID;
			this.groupBoxEncoderData.TranslationKey = Translations.EncoderEmulationEncoderData.ID;
			this.groupBoxOptions.TranslationKey = Translations.EncoderEmulationOptions.ID;
			this.valuePanelOffsetAngle.LabelTranslationKey = Translations.EncoderEmulationOffsetAngle.ID;
			this.checkBoxReversalOfRotationAngle.TranslationKey = Translations.EncoderEmulationReversalOfRotationAngle.ID;
			this.groupBoxEncoderOutput.TranslationKey = Translations.EncoderEmulationOutput.ID;
			// UpdateControls overwrites the keys of the actual and setpoint buttons depending on
			// whether the cam function is used.
			this.rBVirtualMasterPosition.TranslationKey = Translations.EncoderEmulationVirtualMasterPosition.ID;
			this.rBActualSlavePosition.TranslationKey = Translations.EncoderEmulationActualSlavePosition.ID;
			this.rBSetpointSlavePosition.TranslationKey = Translations.EncoderEmulationSetpointSlavePosition.ID;
		}

		protected override void SetupHelp()
		{
			// The help file is named after the runtime type, so a subclass looks for its own file.
			HelpInfo.HelpFile = this.GetType().Name;
			// Bookmarks reuse translation keys and so depend on SetupTranslations having set them;
			// before that, the designer leaves them null.
			checkBoxSupressZeroPulse.HelpInfo.Bookmark = checkBoxSupressZeroPulse.TranslationKey;
			checkBoxDisableTraceAB.HelpInfo.Bookmark = checkBoxDisableTraceAB.TranslationKey;
			// The text box has no translation key of its own, so it borrows the label's.
			textBoxNumberOfIncrements.HelpInfo.Bookmark = labelNumberOfIncrements.TranslationKey;
			valuePanelOffsetAngle.HelpInfo.Bookmark = valuePanelOffsetAngle.LabelTranslationKey;
			checkBoxReversalOfRotationAngle.HelpInfo.Bookmark = checkBoxReversalOfRotationAngle.TranslationKey;
			rBVirtualMasterPosition.HelpInfo.Bookmark = rBVirtualMasterPosition.TranslationKey;
			rBActualSlavePosition.HelpInfo.Bookmark = rBActualSlavePosition.TranslationKey;
			rBSetpointSlavePosition.HelpInfo.Bookmark = rBSetpointSlavePosition.TranslationKey;
		}

		#endregion

		#region SP.Implementation

		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// A new adapter and unit list is built on every read of the property.
				ArrayList synchronisationUnits = new ArrayList();

				// The text box is not a self-describing control, so it is passed as the label's
				// key plus the variable name.
				synchronisationUnits.Add(new SynchronisationUnit(this.labelNumberOfIncrements.TranslationKey, this.textBoxNumberOfIncrements.ValueVar, ""));
				synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelOffsetAngle));
				synchronisationUnits.Add(new SynchronisationUnit(this.checkBoxDisableTraceAB));
				synchronisationUnits.Add(new SynchronisationUnit(this.checkBoxSupressZeroPulse));
				synchronisationUnits.Add(new SynchronisationUnit(this.checkBoxReversalOfRotationAngle));
				// The three buttons share one variable, so one unit covering the group is enough;
				// its variable is read from rBVirtualMasterPosition.
				synchronisationUnits.Add(new SynchronisationUnit(this.groupBoxEncoderOutput.TranslationKey, this.rBVirtualMasterPosition.GroupVar, null));

				return new CommunicationAdapter(Translations.TreeViewEncoderEmulation.ID,
					new string[] { "UploadPageEncoderEmulation" },
					new string[] { "DownloadPageEncoderEmulation" },
					(SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
			}
		}

		/// <summary>
		/// valid starts true, so the result is exactly the Valid flag of the encoder emulation
		/// parameter group.
		/// </summary>
		public override bool IsValid()
		{
			bool valid = true;

			valid = valid && Params.CmmpAs.Controller.EncoderEmulation.GetVar().Valid;

			return valid;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void CamFunctionUsed_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		private void MasterType_ValueChanged(object sender, System.EventArgs e)
		{
			// A master type change affects both which buttons are usable and whether the stored
			// output is still allowed.
			UpdateControls();
			UpdateEncoderOutput();
		}

		private void EncoderEmulationUsed_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateEncoderOutput();
		}

		private void ControlInterface_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// For example, with the cam function used and a Virtual master, all three labels read
		/// "slave" and the virtual master button is enabled. With the cam function off, the labels
		/// fall back to plain actual and setpoint position and the virtual master button is
		/// disabled. The setpoint button is disabled only when the control interface is
		/// AnalogInput.
		/// </summary>
		private void UpdateControls()
		{
			bool camFunctionUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value;
			CMMPASVarsT.MasterTypeEnum masterType = Params.CamMotionPlanData.MasterSettings.Type.Value;

			// Update translations
			if (camFunctionUsed)
			{
				this.rBActualSlavePosition.TranslationKey = Translations.EncoderEmulationActualSlavePosition.ID;
				this.rBSetpointSlavePosition.TranslationKey = Translations.EncoderEmulationSetpointSlavePosition.ID;
			}
			else
			{
				this.rBActualSlavePosition.TranslationKey = Translations.EncoderEmulationActualPosition.ID;
				this.rBSetpointSlavePosition.TranslationKey = Translations.EncoderEmulationSetpointPosition.ID;
			}

			rBVirtualMasterPosition.Enabled = (camFunctionUsed && masterType == CMMPASVarsT.MasterTypeEnum.Virtual);
			rBSetpointSlavePosition.Enabled = (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value != CMMPASVarsT.ApplicationDataControlInterfaceEnum.AnalogInput);
		}

		/// <summary>
		/// Only writes when a correction is needed. With emulation off, the output is forced to
		/// ActualPosition whatever it was. With emulation on, a Physical master and
		/// VirtualMasterPosition selected, it also becomes ActualPosition. Any other combination is
		/// left unchanged.
		/// </summary>
		private void UpdateEncoderOutput()
		{
			CMMPASVarsT.MasterTypeEnum masterType = Params.CamMotionPlanData.MasterSettings.Type.Value;
			bool encoderEmulationUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.EncoderEmulation.Used.Value;
			CMMPASVarsT.EncoderOutputEnum encoderOutput = Params.CmmpAs.Controller.EncoderEmulation.EncoderOutput.Value;

			// Set encoder output to "actual position", if
			// - encoder emulation is not used or
			// - encoder output is set to "virtual master position" and physical master is used
			if ( !encoderEmulationUsed ||
				(masterType == CMMPASVarsT.MasterTypeEnum.Physical &&
				encoderOutput == CMMPASVarsT.EncoderOutputEnum.VirtualMasterPosition) )
			{
				// This writes the parameter itself rather than a control, so the bound radio group
				// reflects the change through its variable link.
				Params.CmmpAs.Controller.EncoderEmulation.EncoderOutput.Value = CMMPASVarsT.EncoderOutputEnum.ActualPosition;
			}
		}
		#endregion
	}
}
