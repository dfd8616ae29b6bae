/*
 * Runs the motor encoder settings page. It shows the motor name, offset angle, phase sequence,
 * pole pairs and the absolute value range offset with its resulting range. InitSP subscribes to
 * motor, device status and range offset variables, and every status change goes through
 * UpdateControls. UpdateControls sets which controls are bound, enabled, visible and placed, based
 * on expert mode, the motor kind (EMMS or ELGL) and the device state. The CommunicationAdapter
 * property picks which upload/download commands and synchronised values apply to the current
 * motor. CleanupSP removes the same handlers that InitSP added.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.PlugInBase.Core;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.VarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.VarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Utilities;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Services;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.VarsT.Runtime;

using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor
{
	/// <summary>
	/// Summary description for EncoderPanel.
	/// </summary>
	internal class EncoderPanel : CmmpAsMainPage
	{
		/// <summary>
		/// Read-only display of the configured motor's description, bound in SetupDataBinding.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorName;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxAdjustment;
		/// <summary>
		/// Encoder offset angle in degrees; ELGL motors show it deactivated and only expert mode
		/// makes it editable.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOffsetAngle;
		private Zallevia.EditorSDK.Forms.Button buttonAutoDetect;
		private Zallevia.EditorSDK.Forms.Label labelPhaseSequence;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonLeft;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonRight;
		private Zallevia.EditorSDK.Forms.Button buttonDefaultValues;
		private Zallevia.EditorSDK.Forms.Button buttonEnableEditing;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxRange;
		/// <summary>
		/// Absolute value range offset in revolutions, bound to the display value that UpdateRange
		/// adds to the limits.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOffset;
		private Zallevia.EditorSDK.Forms.Label labelRange;
		/// <summary>
		/// Shows the resulting range text written by UpdateRange; its Translate flag is off, so the
		/// formatted numbers are shown as written.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Label labelRangeValue;
		/// <summary>
		/// Container that owns the group boxes and radio buttons built with it in
		/// InitializeComponent; it is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelPolePairs;


		/// <summary>
		/// InitializeComponent must run before the command is assigned, because it creates
		/// buttonDefaultValues.
		/// </summary>
		public EncoderPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Wire up commands
			this.buttonDefaultValues.Command = Commands.ResetPageMotorEncoder;
		}

		#region Properties

		/// <summary>
		/// CommunicationAdapter
		/// </summary>
		public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// The defaults manager is reached by casting the service provider, so this getter
				// needs a CmmpAsDataManager as ServiceProvider.
				CmmpAsDefaultsManager				defaultsManager		= (CmmpAsDefaultsManager)((CmmpAsDataManager)this.ServiceProvider).Plugin.DefaultsManager;
				bool								isUserDefinedMotor	= Params.Runtime.Plugin.Configuration.Motor.IsUserDefined.Value;
				CMMPASVarsT.UserDefinedMotorEncoderTypesEnum	selectedEncoder		= Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value;
				// First branch: a motor the defaults manager reports as having an encoder, or a
				// user-defined motor with an EnDat 2.1, EnDat 2.2 or Hiperface serial encoder.
				// Only the range offset, in revolutions, is synchronised there.
				if (CmmpAsLogic.IsMotorWithEncoder(defaultsManager.Motor, CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.InvalidEnumEntry) ||
					isUserDefinedMotor && (selectedEncoder == CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat21  || 
					selectedEncoder == CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat22 || 
					selectedEncoder == CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialHiperface))
				{
					// EMMS-AS does not upload/download any offset angle
					return new CommunicationAdapter(Translations.TreeViewMotor.ID, 
						new string[]{ "UploadPageMotorEncoderEmmsAs" },
						new string[]{ "DownloadPageMotorEncoderEmmsAs" },
						new SynchronisationUnit(this.valuePanelOffset.LabelTranslationKey, this.valuePanelOffset.ValueVar, "Revolution")
					);
				}
				else
				{
					// Second branch: motors that are not ELGL synchronise the offset angle and
					// phase sequence. ELGL returns null, so callers get no adapter for this page.
					if (!Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
					{
						// The phase sequence unit uses the label's key as its caption and the left
						// radio button's group var. That var is null while an ELGL motor is
						// selected, but this branch is never reached for ELGL.
						return new CommunicationAdapter(Translations.TreeViewMotor.ID, 
							new string[]{ "UploadPageMotorEncoder" },
							new string[]{ "DownloadPageMotorEncoder" },
							new SynchronisationUnit(this.valuePanelOffsetAngle),
							new SynchronisationUnit(this.labelPhaseSequence.TranslationKey, this.radioButtonLeft.GroupVar, null)
						);
					}
					else
					{
						// ELGL does not support any offset angle and phase sequence (preconfigured in all cases)
						return null;
					}
				}
			}
		}
		#endregion

		#region Initialization and cleanup of panel

		/// <summary>Called from parent DIP control to initialize the control. Must be called before the control is used.</summary>
		protected override void InitSP()
		{
			// Base initialisation runs first; the handlers and updates below rely on the panel
			// being set up.
			base.InitSP();

			// A motor change can switch the ELGL/EMMS state, which changes bindings, enabling and
			// layout in UpdateControls.
			Params.CmmpAs.Configuration.Motor.Id.ValueChanged += new EventHandler(this.MotorId_Changed);
			// These four status variables feed the enabled state of the auto-detect button.
			Params.Drives.Device.Status.TORNETORControl.ValueChanged += new EventHandler(this.TORNETORControl_Changed);
			Params.Runtime.Device.State.PowerEnable.ValueChanged += new EventHandler(this.PowerEnable_ValueChanged);
			Params.Drives.Device.Status.EnableOperation.ValueChanged += new EventHandler(this.EnableOperation_ValueChanged);
			Params.Drives.Device.Status.Error.ValueChanged += new EventHandler(this.Error_ValueChanged);

			// The offset and its limits both feed the resulting range text, so a change to either
			// rebuilds it.
			Params.CmmpAs.Motor.Encoder.AbsoluteValueRangeOffset.GetVar().ValueChanged += new EventHandler(this.AbsoluteValueRangeOffset_ValueChanged);
			Params.Limits.Application.AbsoluteValueRangeOffset.GetVar().ValueChanged += new EventHandler(this.AbsolutValueRangeOffsetLimits_ValueChanged);

			// Events only fire on later changes, so the controls and range text are set once here
			// from the current values.
			this.UpdateControls();
			this.UpdateRange();
		}

		/// <summary>Called from parent DIP control to clean up the control.</summary>
		protected override void CleanupSP()
		{
			// C# delegates compare equal by target and method, so these new instances remove the
			// handlers added in InitSP.
			Params.CmmpAs.Configuration.Motor.Id.ValueChanged -= new EventHandler(this.MotorId_Changed);
			Params.Drives.Device.Status.TORNETORControl.ValueChanged -= new EventHandler(this.TORNETORControl_Changed);
			Params.Runtime.Device.State.PowerEnable.ValueChanged -= new EventHandler(this.PowerEnable_ValueChanged);
			Params.Drives.Device.Status.EnableOperation.ValueChanged -= new EventHandler(this.EnableOperation_ValueChanged);
			Params.Drives.Device.Status.Error.ValueChanged -= new EventHandler(Error_ValueChanged);

			Params.CmmpAs.Motor.Encoder.AbsoluteValueRangeOffset.GetVar().ValueChanged -= new EventHandler(this.AbsoluteValueRangeOffset_ValueChanged);
			Params.Limits.Application.AbsoluteValueRangeOffset.GetVar().ValueChanged -= new EventHandler(this.AbsolutValueRangeOffsetLimits_ValueChanged);
			
			// Base cleanup runs last, the reverse of the order in InitSP.
			base.CleanupSP();
		}

		/// <summary>SetupDataBinding</summary>
		protected override void SetupDataBinding()
		{
			this.valuePanelMotorName.ValueVar	 = Params.CmmpAs.Configuration.Motor.Description.FullName;
			this.valuePanelOffsetAngle.ValueVar	 = Params.CmmpAs.Motor.Encoder.Offset.FullName;
			// Binds to the display value, the same value UpdateRange reads, so the shown offset
			// and the range text stay consistent.
			this.valuePanelOffset.ValueVar		 = Params.CmmpAs.Motor.Encoder.AbsoluteValueRangeOffset.DisplayValue.FullName;

			this.valuePanelPolePairs.ValueVar = Params.CmmpAs.Motor.Data.PolePairs.FullName;
		}

		/// <summary>SetupUnitType</summary>
		protected override void SetupUnitTypes()
		{
			this.valuePanelOffsetAngle.UnitType = "Degree";
			this.valuePanelOffset.UnitType    = "Revolution";
			// Both radio buttons share the PhaseSequence group var set in UpdateControls, and
			// these indices tell them apart: left is 1 and right is 0.
			this.radioButtonLeft.GroupIndex   = 1;
			this.radioButtonRight.GroupIndex  = 0;
			// The auto-detect command is wired here, but UpdateControls decides whether the button
			// can be used.
			this.buttonAutoDetect.Command     = Commands.CalibrateEncoder;
		}

		protected override void SetupTranslations()
		{
			this.valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
			this.groupBoxAdjustment.TranslationKey = Translations.MotorEncoderAdjustment.ID;
			this.valuePanelOffsetAngle.LabelTranslationKey = Translations.MotorEncoderOffsetAngle.ID;
			this.buttonAutoDetect.TranslationKey = Translations.MotorEncoderAutoDetect.ID;
			this.labelPhaseSequence.TranslationKey = Translations.MotorEncoderPhaseSequence.ID;
			this.radioButtonLeft.TranslationKey = Translations.PhaseSequenceLeft.ID;
			this.radioButtonRight.TranslationKey = Translations.PhaseSequenceRight.ID;
			this.groupBoxRange.TranslationKey = Translations.EncoderAbsoluteValueRange.ID;
			this.valuePanelOffset.LabelTranslationKey = Translations.EncoderAbsoluteValueOffset.ID;
			this.labelRange.TranslationKey = Translations.EncoderAbsoluteValueResultingRange.ID;
			this.valuePanelPolePairs.LabelTranslationKey = Translations.MotorEncoderPolePairs.ID;
			this.buttonDefaultValues.TranslationKey = Translations.DefaultValues.ID;
			this.buttonEnableEditing.TranslationKey = Translations.EnableEditing.ID;
		}

		/// <summary>SetupHelp</summary>
		protected override void SetupHelp()
		{
			this.HelpInfo.HelpFile = "MotorEncoderPanel";
			this.valuePanelMotorName.HelpInfo.Bookmark = this.valuePanelMotorName.LabelTranslationKey;
			this.valuePanelOffsetAngle.HelpInfo.Bookmark = this.valuePanelOffsetAngle.LabelTranslationKey;
			this.buttonAutoDetect.HelpInfo.Bookmark = this.buttonAutoDetect.TranslationKey;
			// Both radio buttons use the phase sequence label's key, so they open the same help
			// bookmark.
			this.radioButtonLeft.HelpInfo.Bookmark = this.labelPhaseSequence.TranslationKey;
			this.radioButtonRight.HelpInfo.Bookmark = this.labelPhaseSequence.TranslationKey;
			this.valuePanelOffset.HelpInfo.Bookmark = this.valuePanelOffset.LabelTranslationKey;
			this.buttonDefaultValues.HelpInfo.Bookmark = this.buttonDefaultValues.TranslationKey;
			this.buttonEnableEditing.HelpInfo.Bookmark = this.buttonEnableEditing.TranslationKey;
			this.valuePanelPolePairs.HelpInfo.Bookmark = this.valuePanelPolePairs.LabelTranslationKey;
		}

		#endregion

		#region Variable handling

		/// <summary>
		/// Validate contents
		/// </summary>
		public override bool IsValid()
		{
			// For EMMS motors the page always reports valid, whatever the encoder variables hold.
			if (Params.Runtime.Plugin.Configuration.Motor.IsEmms.Value)
			{
				// EMMS does not support any valid offset angle
				return true;
			}
			else
			{
				// Otherwise validity comes from the encoder variable group as a whole.
				return Params.CmmpAs.Motor.Encoder.GetVar().Valid;
			}
		}

		/// <summary>
		/// MotorId_Changed
		/// </summary>
		private void MotorId_Changed(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Method for updating the PowerStage controls.
		/// </summary>
		private void TORNETORControl_Changed(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Method for updating the PowerStage controls.
		/// </summary>
		private void PowerEnable_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Method for updating the PowerStage controls.
		/// </summary>
		private void EnableOperation_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Method for updating the PowerStage controls.
		/// </summary>
		private void Error_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// enable or disable editing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonEnableEditing_Click(object sender, EventArgs e)
		{
			// change expert mode state
			bool currentExpertMode = Params.CmmpAs.Motor.Encoder.ExpertMode.Value;
			// ExpertMode has no change handler from InitSP, so the explicit UpdateControls call
			// below is what refreshes the page after the toggle.
			Params.CmmpAs.Motor.Encoder.ExpertMode.Value = !currentExpertMode;

			this.UpdateControls();
		}

		/// <summary>Occurs when one of the <see cref="AbsoluteValueRangeOffset"/> values changes.</summary>
		private void AbsoluteValueRangeOffset_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateRange();
		}

		/// <summary>Occurs when one of the <see cref="AbsolutValueRangeOffsetLimits"/> values changes.</summary>
		private void AbsolutValueRangeOffsetLimits_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateRange();
		}

		/// <summary>
		/// This method updates all components on the panel
		/// </summary>
		private void UpdateControls()
		{
			// Nothing is updated until a service provider is assigned, so the calls from event
			// handlers before that point do nothing.
			if (this.ServiceProvider == null)
				return;

			// prepare
			bool controlAccessAllowed	= Params.Drives.Device.Status.TORNETORControl.Value;
			bool isDeviceReady			= Params.Runtime.Device.State.PowerEnable.Value;
			bool isOperationEnabled		= Params.Drives.Device.Status.EnableOperation.Value;

			bool isExpertMode			= Params.CmmpAs.Motor.Encoder.ExpertMode.Value;

			bool isEmms					= Params.Runtime.Plugin.Configuration.Motor.IsEmms.Value;
			bool isElgl					= Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value;

			bool deviceError			= Params.Drives.Device.Status.Error.Value;

			// Group var binding is done before the visibility check, so a hidden panel still gets
			// the right binding. For ELGL both buttons are unbound and unchecked, so no stale
			// phase sequence stays selected.
			if (isElgl)
			{
				// EML-* does not support any group var => reset if previously set
				this.radioButtonLeft.GroupVar = null;
				this.radioButtonRight.GroupVar = null;
				this.radioButtonLeft.Checked = false;
				this.radioButtonRight.Checked = false;
			}
			else
			{
				this.radioButtonLeft.GroupVar = Params.CmmpAs.Motor.Encoder.PhaseSequence.FullName;
				this.radioButtonRight.GroupVar = Params.CmmpAs.Motor.Encoder.PhaseSequence.FullName;
			}

			//enable or disable components
			if (!this.Visible)
				return;

			// Everything from here on is skipped while the panel is hidden.
			this.valuePanelOffsetAngle.Deactivated	= isElgl;
			// The offset angle and phase sequence can only be edited in expert mode and for motors
			// that are neither EMMS nor ELGL.
			this.valuePanelOffsetAngle.Editable		= isExpertMode && !isEmms && !isElgl;

			this.radioButtonLeft.Enabled			= isExpertMode && !isEmms && !isElgl;
			this.radioButtonRight.Enabled			= isExpertMode && !isEmms && !isElgl;

			// Auto detection needs expert mode, TORNETOR control access, power enabled, operation not
			// enabled and no device error. Any of the five status events subscribed in InitSP can
			// change this, so each one calls UpdateControls.
			this.buttonAutoDetect.Enabled			= isExpertMode &&
														controlAccessAllowed &&
													  isDeviceReady &&
													  !isOperationEnabled &&
													  !deviceError;

			// The phase sequence label is greyed out for EMMS and ELGL motors even in expert mode.
			this.labelPhaseSequence.Enabled			= !isEmms && !isElgl;

			// The range offset depends only on expert mode, unlike the adjustment controls above.
			this.valuePanelOffset.Editable			= isExpertMode;

			// Resetting to defaults follows the same expert, non-EMMS, non-ELGL rule as editing
			// the adjustment values.
			this.buttonDefaultValues.Visible		= isExpertMode && !isEmms && !isElgl;
			// change button text
			if (isExpertMode)
			{
				// The same button toggles both ways, so its caption shows the action a click will
				// take.
				this.buttonEnableEditing.TranslationKey = Translations.DisableEditing.ID;
			}
			else
			{
				this.buttonEnableEditing.TranslationKey = Translations.EnableEditing.ID;
			}

			// move buttons depending on visibility of range group box
			this.groupBoxRange.Visible = isEmms;
			// The range group box sits at y 179 with height 72, ending at 251. When it is shown
			// (EMMS), the buttons move below it to y 259. Otherwise they take its place at y 179,
			// just under the adjustment box, which ends at 40 + 133 = 173.
			if (isEmms)
			{
				this.buttonEnableEditing.Location = new Point(12, 259);
				this.buttonDefaultValues.Location = new Point(188, 259);
			}
			else
			{
				this.buttonEnableEditing.Location = new Point(12, 179);
				this.buttonDefaultValues.Location = new Point(188, 179);
			}
		}//void UpdateControls()

		/// <summary>Updates the range.</summary>
		private void UpdateRange()
		{
			// The resulting range is the application limits shifted by the offset. For example,
			// limits of -10 and 10 with an offset of 2.5 give -7.5 and 12.5.
			double	minimumRange = Params.Limits.Application.AbsoluteValueRangeOffset.Minimum.Value,
					maximumRange = Params.Limits.Application.AbsoluteValueRangeOffset.Maximum.Value,
					offsetVar	 = Params.CmmpAs.Motor.Encoder.AbsoluteValueRangeOffset.DisplayValue.Value,
					resultMinVar = minimumRange + offsetVar,
					resultMaxVar = maximumRange + offsetVar;

			// F3 gives three decimals, so the example above shows as "-7.500 U ... 12.500 U".
			this.labelRangeValue.Text = String.Format("{0:F3} U ... {1:F3} U", resultMinVar, resultMaxVar);
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are only released on an explicit dispose, not during
			// finalisation.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// The base class is disposed in both cases so that its own cleanup still runs.
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxAdjustment = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelPolePairs = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.radioButtonRight = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.radioButtonLeft = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.labelPhaseSequence = new Zallevia.EditorSDK.Forms.Label();
			this.buttonAutoDetect = new Zallevia.EditorSDK.Forms.Button();
			this.valuePanelOffsetAngle = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.buttonDefaultValues = new Zallevia.EditorSDK.Forms.Button();
			this.buttonEnableEditing = new Zallevia.EditorSDK.Forms.Button();
			this.valuePanelOffset = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxRange = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelRangeValue = new Zallevia.EditorSDK.Forms.Label();
			this.labelRange = new Zallevia.EditorSDK.Forms.Label();
			this.groupBoxAdjustment.SuspendLayout();
			this.groupBoxRange.SuspendLayout();
			this.SuspendLayout();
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
			// groupBoxAdjustment
			// 
			this.groupBoxAdjustment.ComponentsEnabled = true;
			this.groupBoxAdjustment.Controls.Add(this.valuePanelPolePairs);
			this.groupBoxAdjustment.Controls.Add(this.radioButtonRight);
			this.groupBoxAdjustment.Controls.Add(this.radioButtonLeft);
			this.groupBoxAdjustment.Controls.Add(this.labelPhaseSequence);
			this.groupBoxAdjustment.Controls.Add(this.buttonAutoDetect);
			this.groupBoxAdjustment.Controls.Add(this.valuePanelOffsetAngle);
			this.groupBoxAdjustment.Location = new System.Drawing.Point(8, 40);
			this.groupBoxAdjustment.Name = "groupBoxAdjustment";
			this.groupBoxAdjustment.Size = new System.Drawing.Size(392, 133);
			this.groupBoxAdjustment.TabIndex = 1;
			this.groupBoxAdjustment.TabStop = false;
			this.groupBoxAdjustment.Text = "groupBoxAdjustment";
			this.groupBoxAdjustment.TranslationKey = null;
			// 
			// valuePanelPolePairs
			// 
			this.valuePanelPolePairs.AutoHeight = true;
			this.valuePanelPolePairs.Command = null;
			this.valuePanelPolePairs.Editable = false;
			this.valuePanelPolePairs.LabelText = "valuePanelPolePairs";
			this.valuePanelPolePairs.LabelWidth = 144;
			this.valuePanelPolePairs.LinkedVar = null;
			this.valuePanelPolePairs.Location = new System.Drawing.Point(8, 74);
			this.valuePanelPolePairs.MaxValue = 0;
			this.valuePanelPolePairs.MinValue = 0;
			this.valuePanelPolePairs.Name = "valuePanelPolePairs";
			this.valuePanelPolePairs.Size = new System.Drawing.Size(264, 20);
			this.valuePanelPolePairs.TabIndex = 4;
			this.valuePanelPolePairs.TabStop = false;
			this.valuePanelPolePairs.UnitWidth = 56;
			this.valuePanelPolePairs.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelPolePairs.ValueMaxLength = 30;
			this.valuePanelPolePairs.ValueText = "";
			// 
			// radioButtonRight
			// 
			this.radioButtonRight.Location = new System.Drawing.Point(256, 44);
			this.radioButtonRight.Name = "radioButtonRight";
			this.radioButtonRight.Size = new System.Drawing.Size(128, 24);
			this.radioButtonRight.TabIndex = 2;
			this.radioButtonRight.Text = "radioButtonRight";
			this.radioButtonRight.TranslationKey = null;
			// 
			// radioButtonLeft
			// 
			this.radioButtonLeft.Location = new System.Drawing.Point(152, 44);
			this.radioButtonLeft.Name = "radioButtonLeft";
			this.radioButtonLeft.Size = new System.Drawing.Size(104, 24);
			this.radioButtonLeft.TabIndex = 1;
			this.radioButtonLeft.Text = "radioButtonLeft";
			this.radioButtonLeft.TranslationKey = null;
			// 
			// labelPhaseSequence
			// 
			this.labelPhaseSequence.Location = new System.Drawing.Point(8, 44);
			this.labelPhaseSequence.Name = "labelPhaseSequence";
			this.labelPhaseSequence.Size = new System.Drawing.Size(144, 23);
			this.labelPhaseSequence.TabIndex = 3;
			this.labelPhaseSequence.Text = "labelPhaseSequence";
			this.labelPhaseSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPhaseSequence.TextVarLink = null;
			// 
			// buttonAutoDetect
			// 
			this.buttonAutoDetect.Command = null;
			this.buttonAutoDetect.Location = new System.Drawing.Point(6, 100);
			this.buttonAutoDetect.MouseDownCommand = null;
			this.buttonAutoDetect.MouseUpCommand = null;
			this.buttonAutoDetect.Name = "buttonAutoDetect";
			this.buttonAutoDetect.Size = new System.Drawing.Size(170, 27);
			this.buttonAutoDetect.TabIndex = 3;
			this.buttonAutoDetect.Text = "buttonAutoDetect";
			// 
			// valuePanelOffsetAngle
			// 
			this.valuePanelOffsetAngle.AutoHeight = true;
			this.valuePanelOffsetAngle.Command = null;
			this.valuePanelOffsetAngle.LabelText = "valuePanelOffsetAngle";
			this.valuePanelOffsetAngle.LabelWidth = 144;
			this.valuePanelOffsetAngle.LinkedVar = null;
			this.valuePanelOffsetAngle.Location = new System.Drawing.Point(8, 20);
			this.valuePanelOffsetAngle.MaxValue = 0;
			this.valuePanelOffsetAngle.MinValue = 0;
			this.valuePanelOffsetAngle.Name = "valuePanelOffsetAngle";
			this.valuePanelOffsetAngle.Size = new System.Drawing.Size(264, 20);
			this.valuePanelOffsetAngle.TabIndex = 0;
			this.valuePanelOffsetAngle.UnitWidth = 56;
			this.valuePanelOffsetAngle.ValueMaxLength = 30;
			this.valuePanelOffsetAngle.ValueText = "";
			// 
			// buttonDefaultValues
			// 
			this.buttonDefaultValues.Command = null;
			this.buttonDefaultValues.Location = new System.Drawing.Point(188, 259);
			this.buttonDefaultValues.MouseDownCommand = null;
			this.buttonDefaultValues.MouseUpCommand = null;
			this.buttonDefaultValues.Name = "buttonDefaultValues";
			this.buttonDefaultValues.Size = new System.Drawing.Size(170, 27);
			this.buttonDefaultValues.TabIndex = 7;
			this.buttonDefaultValues.Text = "buttonDefaultValues";
			this.buttonDefaultValues.Visible = false;
			// 
			// buttonEnableEditing
			// 
			this.buttonEnableEditing.Command = null;
			this.buttonEnableEditing.Location = new System.Drawing.Point(12, 259);
			this.buttonEnableEditing.MouseDownCommand = null;
			this.buttonEnableEditing.MouseUpCommand = null;
			this.buttonEnableEditing.Name = "buttonEnableEditing";
			this.buttonEnableEditing.Size = new System.Drawing.Size(170, 27);
			this.buttonEnableEditing.TabIndex = 6;
			this.buttonEnableEditing.Text = "buttonEnableEditing";
			this.buttonEnableEditing.Click += new System.EventHandler(this.buttonEnableEditing_Click);
			// 
			// valuePanelOffset
			// 
			this.valuePanelOffset.AutoHeight = true;
			this.valuePanelOffset.Command = null;
			this.valuePanelOffset.LabelText = "valuePanelOffset";
			this.valuePanelOffset.LabelWidth = 144;
			this.valuePanelOffset.LinkedVar = null;
			this.valuePanelOffset.Location = new System.Drawing.Point(8, 20);
			this.valuePanelOffset.MaxValue = 0;
			this.valuePanelOffset.MinValue = 0;
			this.valuePanelOffset.Name = "valuePanelOffset";
			this.valuePanelOffset.Size = new System.Drawing.Size(264, 20);
			this.valuePanelOffset.TabIndex = 4;
			this.valuePanelOffset.UnitWidth = 56;
			this.valuePanelOffset.ValueMaxLength = 30;
			this.valuePanelOffset.ValueText = "";
			// 
			// groupBoxRange
			// 
			this.groupBoxRange.ComponentsEnabled = true;
			this.groupBoxRange.Controls.Add(this.labelRangeValue);
			this.groupBoxRange.Controls.Add(this.labelRange);
			this.groupBoxRange.Controls.Add(this.valuePanelOffset);
			this.groupBoxRange.Location = new System.Drawing.Point(8, 179);
			this.groupBoxRange.Name = "groupBoxRange";
			this.groupBoxRange.Size = new System.Drawing.Size(392, 72);
			this.groupBoxRange.TabIndex = 8;
			this.groupBoxRange.TabStop = false;
			this.groupBoxRange.Text = "groupBoxRange";
			this.groupBoxRange.TranslationKey = null;
			// 
			// labelRangeValue
			// 
			this.labelRangeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRangeValue.Location = new System.Drawing.Point(152, 44);
			this.labelRangeValue.Name = "labelRangeValue";
			this.labelRangeValue.Size = new System.Drawing.Size(232, 23);
			this.labelRangeValue.TabIndex = 6;
			this.labelRangeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelRangeValue.TextVarLink = null;
			this.labelRangeValue.Translate = false;
			// 
			// labelRange
			// 
			this.labelRange.Location = new System.Drawing.Point(8, 44);
			this.labelRange.Name = "labelRange";
			this.labelRange.Size = new System.Drawing.Size(144, 23);
			this.labelRange.TabIndex = 5;
			this.labelRange.Text = "labelRange";
			this.labelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelRange.TextVarLink = null;
			// 
			// EncoderPanel
			// 
			this.Controls.Add(this.groupBoxRange);
			this.Controls.Add(this.groupBoxAdjustment);
			this.Controls.Add(this.valuePanelMotorName);
			this.Controls.Add(this.buttonDefaultValues);
			this.Controls.Add(this.buttonEnableEditing);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "EncoderPanel";
			this.Size = new System.Drawing.Size(931, 875);
			this.groupBoxAdjustment.ResumeLayout(false);
			this.groupBoxRange.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
