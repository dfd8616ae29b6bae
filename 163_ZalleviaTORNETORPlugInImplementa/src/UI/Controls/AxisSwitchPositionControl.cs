/*
 * Shows where an axis switch sits within one full-scale movement of the axis and classifies it as
 * valid, critical or invalid. SetAxisSwitchPosition does all the work. It runs when
 * AxisSwitchPositionPercent is set, once in InitSP, and whenever one of the subscribed axis, gear,
 * feed or measurement-system parameters changes. It first recomputes ValueRange and the four
 * bounds from the configuration, then turns the percentage into a position, pushes that to the
 * scale and value panel, classifies the region and repaints the scale. The subscriptions made in
 * InitSP must be removed in CleanupSP, so the two lists have to stay paired.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.EditorSDK.Data;

using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
	public class AxisSwitchPositionControl : CmmoBaseUserControl
	{
		#region Control helpers
		/// <summary>
		/// Write-only. It changes the help file of this control only, not the one copied to the
		/// scale control in the constructor.
		/// </summary>
		public string HelpFile
		{
			set
			{
				HelpInfo.HelpFile = value;
			}
		}

		#endregion

		#region Control properties

		/// <summary>
		/// Gets/Sets the lower value where the region of invalidity begins (in units of the value range)
		/// </summary>
		public double InvalidBoundLower { get; set; }

		/// <summary>
		/// Gets/Sets the lower value where the region of criticality begins (in units of the value range)
		/// </summary>
		public double CriticalBoundLower { get; set; }

		/// <summary>
		/// Gets/Sets the higher value where the region of criticality ends (in units of the value range)
		/// </summary>
		public double CriticalBoundHigher { get; set; }

		/// <summary>
		/// Gets/Sets the higher value where the region of invalidity ends (in units of the value range)
		/// </summary>
		public double InvalidBoundHigher { get; set; }

		/// <summary>
		/// Gets/Sets the corresponding value range of a full scale movement (in units / revolution)
		/// </summary>
		public double ValueRange { get; set; }

		/// <summary>
		/// Gets/Sets the current placement mode of the axis switch (valid, critical, invalid) 
		/// </summary>
		public CMMOBaseVarsT.AxisSwitchPositionRegionEnum AxisSwitchState { get; set; }

		/// <summary>
		/// Defaults to 0, so until a percentage is set the computed position is 0 and the switch is
		/// classified as Invalid.
		/// </summary>
		private double axisSwitchPositionPercent = 0;
		/// <summary>
		/// Gets/Sets the position of the set axis switch in the input field (as percentage of the scales value)
		/// </summary>
		public double AxisSwitchPositionPercent
		{
			get { return axisSwitchPositionPercent; }
			set
			{
				// Storing the value before the call matters, because SetAxisSwitchPosition reads
				// it back to derive AxisSwitchPosition.
				axisSwitchPositionPercent = value; 
				SetAxisSwitchPosition();
			}
		}

		/// <summary>
		/// Setting this directly triggers no recompute, and the next SetAxisSwitchPosition
		/// overwrites it with a value derived from the percentage.
		/// </summary>
		private double axisSwitchPosition = 0;
		/// <summary>
		/// Gets/Sets the position of the set axis switch in the input field (in units / revolution)
		/// </summary>
		public double AxisSwitchPosition
		{
			get { return axisSwitchPosition; }
			set { axisSwitchPosition = value; }
		}

		private bool enabled = false;
		/// <summary>
		/// Hides the inherited Enabled. Only the group box and the controls inside it are switched;
		/// the control itself keeps its own state.
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set
			{ 
				enabled = value;
				groupBoxAxisSwitchPosition.Enabled = enabled; 
			}
		}

		#endregion

		#region Control construction

		public AxisSwitchPositionControl()
		{
			InitializeComponent();

			HelpInfo.HelpFile = "AxisSwitchPosition";
			axisSwitchPositionScaleControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
		}

		protected override void SetupUnitTypes()
		{
			valuePanelIndexPulseDistance.UnitType = "Position";
		}

		protected override void SetupTranslations()
		{
			groupBoxAxisSwitchPosition.TranslationKey = Translations.ParameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition.ID;
			valuePanelIndexPulseDistance.LabelTranslationKey = Translations.ParameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance.ID;
		}

		protected override void SetupHelp()
		{
			valuePanelIndexPulseDistance.HelpInfo.Bookmark = "IndexPulseDistance";
		}

		#region ButtonControl support
		protected override void InitSP()
		{
			// Base
			base.InitSP();

			// Link events
			Params.CmmoBase.Data.Configuration.Axis.Linear.ValueChanged += new EventHandler(AxisLinear_ValueChanged);
			Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.ValueChanged += new EventHandler(MotorGearRatio_ValueChanged);
			Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.ValueChanged += new EventHandler(MotorGearRatio_ValueChanged);
			Params.CmmoBase.Data.Configuration.Axis.ExternalGear.ValueChanged += new EventHandler(ExternalGearRatio_ValueChanged);
			Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.ValueChanged += new EventHandler(ExternalGearRatio_ValueChanged);
			Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.ValueChanged += new EventHandler(ExternalGearRatio_ValueChanged);
			Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged += new EventHandler(FeedConstantMeasured_ValueChanged);
			Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged += new EventHandler(MeasurementSystem_ValueChanged);
			Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged += new EventHandler(MeasurementSystem_ValueChanged);

			// Computes the display once, so it matches the current parameters before any change
			// event fires.
			SetAxisSwitchPosition();
		}

		protected override void CleanupSP()
		{
			// Unlink events
			Params.CmmoBase.Data.Configuration.Axis.Linear.ValueChanged -= new EventHandler(AxisLinear_ValueChanged);
			Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.ValueChanged -= new EventHandler(MotorGearRatio_ValueChanged);
			Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.ValueChanged -= new EventHandler(MotorGearRatio_ValueChanged);
			Params.CmmoBase.Data.Configuration.Axis.ExternalGear.ValueChanged -= new EventHandler(ExternalGearRatio_ValueChanged);
			Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.ValueChanged -= new EventHandler(ExternalGearRatio_ValueChanged);
			Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.ValueChanged -= new EventHandler(ExternalGearRatio_ValueChanged);
			Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged -= new EventHandler(FeedConstantMeasured_ValueChanged);
			Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged -= new EventHandler(MeasurementSystem_ValueChanged);
			Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged -= new EventHandler(MeasurementSystem_ValueChanged);

			// Base
			base.CleanupSP();
		}

		private void AxisLinear_ValueChanged(object sender, EventArgs e)
		{
			// The parameter change handlers recompute the range, bounds, AxisSwitchPosition
			// and AxisSwitchState through SetAxisSwitchPosition.
			SetAxisSwitchPosition();
		}

		private void MotorGearRatio_ValueChanged(object sender, EventArgs e)
		{
			SetAxisSwitchPosition();
		}

		private void ExternalGearRatio_ValueChanged(object sender, EventArgs e)
		{
			SetAxisSwitchPosition();
		}

		private void FeedConstantMeasured_ValueChanged(object sender, EventArgs e)
		{
			SetAxisSwitchPosition();
		}

		private void MeasurementSystem_ValueChanged(object sender, EventArgs e)
		{
			SetAxisSwitchPosition();
		}
		#endregion

		#endregion

		private void SetAxisSwitchPosition()
		{
			this.UpdateAxisSwitchPositionControl();

			// Converts the percentage to units and rounds to two decimals. For example, 40 % of a
			// 360 range gives 144, and 50 % of a range of 1 gives 0.5.
			this.AxisSwitchPosition = Math.Round(AxisSwitchPositionPercent / 100 * ValueRange, 2);

			// UpdateScaleControl has already passed the previous position to the scale. This
			// assignment replaces it with the newly derived one.
			axisSwitchPositionScaleControl.AxisSwitchPosition = AxisSwitchPosition;
			// Formatted with the current culture, so the decimal separator follows the user's
			// locale, for example "0,5" rather than "0.5".
			valuePanelIndexPulseDistance.ValueText = AxisSwitchPosition.ToString(System.Globalization.CultureInfo.CurrentCulture);

			// Classification compares the rounded position against the unrounded bounds, and it
			// must run after the position is recomputed.
			this.UpdateAxisSwitchRegion();
			axisSwitchPositionScaleControl.Invalidate();
		}

		private void UpdateAxisSwitchPositionControl()
		{
			bool axisLinear = Params.CmmoBase.Data.Configuration.Axis.Linear.Value;

			if (axisLinear)
			{
				// For a linear axis the range is motor ratio × external ratio × measured feed
				// constant. For example, a 3/1 motor gear, no external gear and a feed of 10 give
				// a range of 30.
				Fraction motorGearRatio = new Fraction(
					Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value);

				Fraction externalGearRatio;
				if (Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value)
				{
					externalGearRatio = new Fraction(
						Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value);
				}
				else
				{
					// A 1/1 ratio is neutral, so without an external gear the product depends only
					// on the motor gear and the feed.
					externalGearRatio = new Fraction(1, 1);
				}
				ValueRange = (((double)motorGearRatio.Numerator / (double)motorGearRatio.Denominator) * ((double)externalGearRatio.Numerator / (double)externalGearRatio.Denominator) * Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value);
			}
			else
			{
				// For a rotary axis the range is 1 when measuring in revolutions. Any other
				// rotative setting uses 360.
				if (Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value == CMMOBaseVarsT.RotativeMeasurementsEnum.Revolutions)
				{
					ValueRange = 1;
				}
				else
				{
					ValueRange = 360;
				}
			}

			// The bounds are fixed fractions of the range. With a range of 360 they are 90, 108,
			// 252 and 270.
			InvalidBoundLower = 0.25 * ValueRange;
			CriticalBoundLower = 0.3 * ValueRange;
			CriticalBoundHigher = 0.7 * ValueRange;
			InvalidBoundHigher = 0.75 * ValueRange;

			// Runs before SetAxisSwitchPosition derives the new position, so the scale receives
			// the new range and bounds here.
			this.UpdateScaleControl();
			this.UpdatePositionValuePanel();
		}

		private void UpdateScaleControl()
		{
			axisSwitchPositionScaleControl.AxisSwitchPosition = AxisSwitchPosition;
			axisSwitchPositionScaleControl.ValueRange = ValueRange;
			axisSwitchPositionScaleControl.InvalidBoundLowerValue = Math.Round(InvalidBoundLower, 2);
			axisSwitchPositionScaleControl.CriticalBoundLowerValue = Math.Round(CriticalBoundLower, 2);
			axisSwitchPositionScaleControl.CriticalBoundHigherValue = Math.Round(CriticalBoundHigher, 2);
			axisSwitchPositionScaleControl.InvalidBoundHigherValue = Math.Round(InvalidBoundHigher, 2);
		}

		private void UpdatePositionValuePanel()
		{
			// Greys out the value panel when the percentage lies outside 0 to 100. For example, at
			// 120 % the position of 432 (on a range of 360) is still shown on the scale and
			// classified as Invalid.
			valuePanelIndexPulseDistance.Deactivated = ((AxisSwitchPositionPercent < 0) || (AxisSwitchPositionPercent > 100));
		}

		private void UpdateAxisSwitchRegion()
		{
			// Lower bounds are inclusive and upper bounds exclusive. Because && binds tighter than
			// ||, the critical test is two separate bands. With a range of 360, 108 is Valid, 90
			// and 252 are Critical, and 89.99 and 270 are Invalid.
			if ((AxisSwitchPosition >= CriticalBoundLower) && (AxisSwitchPosition < CriticalBoundHigher))
			{
				AxisSwitchState = CMMOBaseVarsT.AxisSwitchPositionRegionEnum.Valid;
			}
			else if ((AxisSwitchPosition >= InvalidBoundLower) && (AxisSwitchPosition < CriticalBoundLower) ||
					 (AxisSwitchPosition >= CriticalBoundHigher) && (AxisSwitchPosition < InvalidBoundHigher))
			{
				AxisSwitchState = CMMOBaseVarsT.AxisSwitchPositionRegionEnum.Critical;
			}
			else
			{
				AxisSwitchState = CMMOBaseVarsT.AxisSwitchPositionRegionEnum.Invalid;
			}
		}
		#region Designer

		/// <summary>
		/// Owns the group box and the scale control, which receive it in their constructors.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Zallevia.EditorSDK.Forms.PictureList pictureList;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxAxisSwitchPosition;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelIndexPulseDistance;
		private AxisSwitchPositionScaleControl axisSwitchPositionScaleControl;

		/// <summary>
		/// Lays out a group box that fills the control, with the value panel at the top and the
		/// scale below it. The value panel is display-only (not editable, both limits 0). The group
		/// box text is replaced later through the translation key set in SetupTranslations.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSwitchPositionControl));
			this.groupBoxAxisSwitchPosition = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.axisSwitchPositionScaleControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.AxisSwitchPositionScaleControl(this.components);
			this.valuePanelIndexPulseDistance = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.pictureList = new Zallevia.EditorSDK.Forms.PictureList();
			this.groupBoxAxisSwitchPosition.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAxisSwitchPosition
			// 
			this.groupBoxAxisSwitchPosition.ComponentsEnabled = true;
			this.groupBoxAxisSwitchPosition.Controls.Add(this.axisSwitchPositionScaleControl);
			this.groupBoxAxisSwitchPosition.Controls.Add(this.valuePanelIndexPulseDistance);
			this.groupBoxAxisSwitchPosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxAxisSwitchPosition.Location = new System.Drawing.Point(0, 0);
			this.groupBoxAxisSwitchPosition.Name = "groupBoxAxisSwitchPosition";
			this.groupBoxAxisSwitchPosition.Size = new System.Drawing.Size(316, 112);
			this.groupBoxAxisSwitchPosition.TabIndex = 0;
			this.groupBoxAxisSwitchPosition.TabStop = false;
			this.groupBoxAxisSwitchPosition.Text = "Einbaulage des Achsschalters";
			this.groupBoxAxisSwitchPosition.TranslationKey = null;
			// 
			// axisSwitchPositionScaleControl
			// 
			this.axisSwitchPositionScaleControl.Command = null;
			this.axisSwitchPositionScaleControl.LinkedVar = null;
			this.axisSwitchPositionScaleControl.Location = new System.Drawing.Point(8, 46);
			this.axisSwitchPositionScaleControl.Name = "axisSwitchPositionScaleControl";
			this.axisSwitchPositionScaleControl.Size = new System.Drawing.Size(300, 60);
			this.axisSwitchPositionScaleControl.TabIndex = 1;
			// 
			// valuePanelIndexPulseDistance
			// 
			this.valuePanelIndexPulseDistance.Command = null;
			this.valuePanelIndexPulseDistance.DisplayFormat.ReadOnly = false;
			this.valuePanelIndexPulseDistance.Editable = false;
			this.valuePanelIndexPulseDistance.EditFormat.ReadOnly = false;
			this.valuePanelIndexPulseDistance.LabelText = "Abstand zum Indeximpuls:";
			this.valuePanelIndexPulseDistance.LabelWidth = 180;
			this.valuePanelIndexPulseDistance.LinkedVar = null;
			this.valuePanelIndexPulseDistance.Location = new System.Drawing.Point(8, 20);
			this.valuePanelIndexPulseDistance.MaxValue = 0;
			this.valuePanelIndexPulseDistance.MinValue = 0;
			this.valuePanelIndexPulseDistance.Name = "valuePanelIndexPulseDistance";
			this.valuePanelIndexPulseDistance.Size = new System.Drawing.Size(300, 24);
			this.valuePanelIndexPulseDistance.TabIndex = 0;
			this.valuePanelIndexPulseDistance.TabStop = false;
			this.valuePanelIndexPulseDistance.UnitWidth = 56;
			this.valuePanelIndexPulseDistance.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelIndexPulseDistance.ValueText = "";
			// 
			// pictureList
			// 
			this.pictureList.PictureNamespace = "Zallevia.EditorSDK.EmbeddedResources.";
			this.pictureList.Pictures.Add(((System.Drawing.Image)(resources.GetObject("pictureList.Pictures"))));
			this.pictureList.Pictures.Add(((System.Drawing.Image)(resources.GetObject("pictureList.Pictures1"))));
			this.pictureList.Pictures.Add(((System.Drawing.Image)(resources.GetObject("pictureList.Pictures2"))));
			// 
			// AxisSwitchPositionControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.groupBoxAxisSwitchPosition);
			this.HelpInfo.HelpFile = "AxisSwitchPositionControl";
			this.Name = "AxisSwitchPositionControl";
			this.Size = new System.Drawing.Size(316, 112);
			this.groupBoxAxisSwitchPosition.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
