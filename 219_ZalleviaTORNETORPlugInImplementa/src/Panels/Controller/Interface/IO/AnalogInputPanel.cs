/*
 * Builds a panel for one analog input with two group boxes: a scale box holding the torque and
 * velocity setpoint fields under a description label, and an adjustment box holding the offset
 * field and the automatic offset calibration button. The public properties pass straight through
 * to those child controls, so derived panels bind each field to a drive parameter by name without
 * touching the private fields. The init overrides set unit types, translation keys and help
 * bookmarks, and tie the calibration button to the device's online status. The help bookmarks are
 * copied from the translation keys, so they match only if the translation keys are already
 * assigned when help is set up.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Layouts;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.Common.Translation;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
	/// <summary>
	/// Base class of a panel to configure an analog input.
	/// </summary>
	public class AnalogInputPanel : CmmpAsMainPage
	{
		#region Properties

		/// <summary>
		/// Gibt die Variable f&uuml;r das Sollmoment an.
		/// </summary>
		public string SetPointTorqueValueVar
		{
			// Nothing is stored here: the value lives in the child control, which exists only
			// after the constructor has run InitializeComponent.
			get { return valuePanelSetPointTorque.ValueVar; }
			set { valuePanelSetPointTorque.ValueVar = value; }
		}

		/// <summary>
		/// Gibt die Variable f&uuml;r die Sollgeschwindkigkeit an.
		/// </summary>
		public string SetpointVelocityValueVar
		{
			get { return valuePanelSetpointVelocity.ValueVar; }
			set { valuePanelSetpointVelocity.ValueVar = value; }
		}

		/// <summary>
		/// Gibt die Variable f&uuml;r den Offset an.
		/// </summary>
		public string OffsetValueVar
		{
			get { return valuePanelOffset.ValueVar; }
			set { valuePanelOffset.ValueVar = value; }
		}

		/// <summary>
		/// Gibt das Command an, der die automatische Offsetkalibrierung auslöst.
		/// </summary>
		public string AutomaticOffsetCalibrationCommand
		{
			// Sets the command the button carries; the base panel leaves it null in
			// InitializeComponent.
			get { return buttonAutomaticOffsetCalibration.Command; }
			set { buttonAutomaticOffsetCalibration.Command = value; }
		}

		#endregion Properties

		#region Constructor

		/// <summary>
		/// Erzeugt ein neues Panel zur Konfiguration eines analogen Eingabeports.
		/// </summary>
		public AnalogInputPanel()
		{
			// Must run first, because every property above dereferences the controls this call
			// creates.
			InitializeComponent();
		}

		#endregion Constructor

		#region Private Fields

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxScale;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSetPointTorque;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOffset;
		private Zallevia.EditorSDK.Forms.Button buttonAutomaticOffsetCalibration;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxAdjustment;
		private Zallevia.EditorSDK.Forms.Label labelDescription;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSetpointVelocity;
		/// <summary>
		/// Owns the two group boxes, which receive it in their constructors; Dispose releases it.
		/// </summary>
		private IContainer components = null;

		#endregion Private Fields

		#region Component Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxScale = new Zallevia.EditorSDK.Forms.GroupBox(components);
			this.valuePanelSetPointTorque = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelSetpointVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
			this.valuePanelOffset = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.buttonAutomaticOffsetCalibration = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxAdjustment = new Zallevia.EditorSDK.Forms.GroupBox(components);
			this.groupBoxScale.SuspendLayout();
			this.groupBoxAdjustment.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxScale
			// 
			this.groupBoxScale.ComponentsEnabled = true;
			this.groupBoxScale.Controls.Add(this.valuePanelSetPointTorque);
			this.groupBoxScale.Controls.Add(this.valuePanelSetpointVelocity);
			this.groupBoxScale.Controls.Add(this.labelDescription);
			this.groupBoxScale.Location = new System.Drawing.Point(8, 8);
			this.groupBoxScale.Name = "groupBoxScale";
			this.groupBoxScale.Size = new System.Drawing.Size(376, 104);
			this.groupBoxScale.TabIndex = 0;
			this.groupBoxScale.TabStop = false;
			this.groupBoxScale.Text = "groupBoxScale";
			// 
			// valuePanelSetPointTorque
			// 
			this.valuePanelSetPointTorque.Command = null;
			this.valuePanelSetPointTorque.DisplayFormat.FormatString = "CD2";
			this.valuePanelSetPointTorque.LabelText = "valuePanelSetPointTorque";
			this.valuePanelSetPointTorque.LabelWidth = 164;
			this.valuePanelSetPointTorque.LinkedVar = null;
			this.valuePanelSetPointTorque.Location = new System.Drawing.Point(8, 48);
			this.valuePanelSetPointTorque.MaxValue = 0;
			this.valuePanelSetPointTorque.MinValue = 0;
			this.valuePanelSetPointTorque.Name = "valuePanelSetPointTorque";
			this.valuePanelSetPointTorque.Size = new System.Drawing.Size(284, 24);
			this.valuePanelSetPointTorque.TabIndex = 0;
			this.valuePanelSetPointTorque.UnitWidth = 56;
			this.valuePanelSetPointTorque.ValueMaxLength = 30;
			this.valuePanelSetPointTorque.ValueText = "";
			// 
			// valuePanelSetpointVelocity
			// 
			this.valuePanelSetpointVelocity.Command = null;
			this.valuePanelSetpointVelocity.LabelText = "valuePanelSetpointVelocity";
			this.valuePanelSetpointVelocity.LabelWidth = 164;
			this.valuePanelSetpointVelocity.LinkedVar = null;
			this.valuePanelSetpointVelocity.Location = new System.Drawing.Point(8, 72);
			this.valuePanelSetpointVelocity.MaxValue = 0;
			this.valuePanelSetpointVelocity.MinValue = 0;
			this.valuePanelSetpointVelocity.Name = "valuePanelSetpointVelocity";
			this.valuePanelSetpointVelocity.Size = new System.Drawing.Size(284, 24);
			this.valuePanelSetpointVelocity.TabIndex = 1;
			this.valuePanelSetpointVelocity.UnitWidth = 56;
			this.valuePanelSetpointVelocity.ValueMaxLength = 30;
			this.valuePanelSetpointVelocity.ValueText = "";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(8, 24);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(360, 24);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "labelDescription";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelDescription.TextVarLink = null;
			// 
			// valuePanelOffset
			// 
			this.valuePanelOffset.Command = null;
			this.valuePanelOffset.DisplayFormat.FormatString = "CD3";
			this.valuePanelOffset.LabelText = "valuePanelOffset";
			this.valuePanelOffset.LabelWidth = 164;
			this.valuePanelOffset.LinkedVar = null;
			this.valuePanelOffset.Location = new System.Drawing.Point(8, 24);
			this.valuePanelOffset.MaxValue = 0;
			this.valuePanelOffset.MinValue = 0;
			this.valuePanelOffset.Name = "valuePanelOffset";
			this.valuePanelOffset.Size = new System.Drawing.Size(284, 24);
			this.valuePanelOffset.TabIndex = 0;
			this.valuePanelOffset.UnitWidth = 56;
			this.valuePanelOffset.ValueMaxLength = 30;
			this.valuePanelOffset.ValueText = "";
			// 
			// buttonAutomaticOffsetCalibration
			// 
			this.buttonAutomaticOffsetCalibration.Command = null;
			this.buttonAutomaticOffsetCalibration.Location = new System.Drawing.Point(8, 56);
			this.buttonAutomaticOffsetCalibration.MouseDownCommand = null;
			this.buttonAutomaticOffsetCalibration.MouseUpCommand = null;
			this.buttonAutomaticOffsetCalibration.Name = "buttonAutomaticOffsetCalibration";
			this.buttonAutomaticOffsetCalibration.Size = new System.Drawing.Size(200, 23);
			this.buttonAutomaticOffsetCalibration.TabIndex = 1;
			this.buttonAutomaticOffsetCalibration.Text = "buttonAutomaticOffsetCalibration";
			// 
			// groupBoxAdjustment
			// 
			this.groupBoxAdjustment.ComponentsEnabled = true;
			this.groupBoxAdjustment.Controls.Add(this.valuePanelOffset);
			this.groupBoxAdjustment.Controls.Add(this.buttonAutomaticOffsetCalibration);
			this.groupBoxAdjustment.Location = new System.Drawing.Point(8, 120);
			this.groupBoxAdjustment.Name = "groupBoxAdjustment";
			this.groupBoxAdjustment.Size = new System.Drawing.Size(376, 88);
			this.groupBoxAdjustment.TabIndex = 1;
			this.groupBoxAdjustment.TabStop = false;
			this.groupBoxAdjustment.Text = "groupBoxAdjustment";
			// 
			// AnalogInputPanel
			// 
			this.Controls.Add(this.groupBoxAdjustment);
			this.Controls.Add(this.groupBoxScale);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "AnalogInputPanel";
			this.Size = new System.Drawing.Size(966, 603);
			this.groupBoxScale.ResumeLayout(false);
			this.groupBoxAdjustment.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Component Designer Generated Code

		#region Init

		/// <summary>
		/// The base initialisation runs first, then the button's EnabledVar is linked to the
		/// online-status variable by its full name, the same way the value fields are linked
		/// through ValueVar.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			buttonAutomaticOffsetCalibration.EnabledVar = Params.Drives.Device.Status.Online.FullName;
		}

		/// <summary>
		/// The offset is shown as a voltage while both setpoints carry mechanical units; each
		/// string must be a unit type name the value panel recognises.
		/// </summary>
		protected override void SetupUnitTypes()
		{
			this.valuePanelSetPointTorque.UnitType = "Torque";
			this.valuePanelOffset.UnitType         = "Voltage";
			this.valuePanelSetpointVelocity.UnitType  = "Velocity";
		}

		/// <summary>
		/// Every visible caption comes from a translation key, which replaces the placeholder texts
		/// set in InitializeComponent.
		/// </summary>
		protected override void SetupTranslations()
		{
			this.groupBoxScale.TranslationKey                     = Translations.IOConfigurationAnalogInputsScale.ID;
			this.valuePanelSetPointTorque.LabelTranslationKey     = Translations.IOConfigurationAnalogInputsSetpointTorque.ID;
			this.valuePanelOffset.LabelTranslationKey             = Translations.IOConfigurationAnalogInputsOffset.ID;
			this.buttonAutomaticOffsetCalibration.TranslationKey  = Translations.IOConfigurationAnalogInputsAutomaticOffsetCalibrationButton.ID;
			this.groupBoxAdjustment.TranslationKey                = Translations.IOConfigurationAnalogInputsAdjustment.ID;
			this.labelDescription.TranslationKey                  = Translations.IOConfigurationAnalogInputsDescriptionLabel.ID;
			this.valuePanelSetpointVelocity.LabelTranslationKey   = Translations.IOConfigurationAnalogInputsSetpointVelocity.ID;
		}

		/// <summary>
		/// GetType() returns the runtime type, so an AnalogInputPanel1 instance gets the help file
		/// name "AnalogInputPanel1" rather than the base class name. The label and the two group
		/// boxes get no bookmark.
		/// </summary>
		protected override void SetupHelp()
		{
			HelpInfo.HelpFile                                                                  = this.GetType().Name;
			this.valuePanelSetPointTorque.HelpInfo.Bookmark                                    = this.valuePanelSetPointTorque.LabelTranslationKey;
			this.valuePanelOffset.HelpInfo.Bookmark                                            = this.valuePanelOffset.LabelTranslationKey;
			this.buttonAutomaticOffsetCalibration.HelpInfo.Bookmark                            = this.buttonAutomaticOffsetCalibration.TranslationKey;
			this.valuePanelSetpointVelocity.HelpInfo.Bookmark                                  = this.valuePanelSetpointVelocity.LabelTranslationKey;
		}

		#endregion Init

		#region Dispose

		/// <summary>
		/// The components container is released only when disposing is true; the base call runs in
		/// both cases.
		/// </summary>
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

		#endregion Dispose
	}
}
