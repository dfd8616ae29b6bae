/*
 * Converts a homing switch position given as a percentage into an absolute distance, sorts it into
 * a region and shows it in a value panel and a scale control. The range that 100 percent maps to
 * is rebuilt from axis, gear, feed constant and measurement-system parameters on each
 * SetHomingSwitchPosition run. That run happens when the percentage is set, once at the end of
 * InitSP, and whenever a watched parameter raises ValueChanged. Each run derives the range and
 * four bounds at 25, 30, 70 and 75 percent of it, passes them to the scale control, computes the
 * rounded position, writes it to the panel and scale, picks a Valid, Critical or Invalid region
 * and repaints the scale. InitSP subscribes the handlers and CleanupSP removes the same set, so
 * the two lists must stay paired.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// HomingSwitchPositionControl
    /// </summary>
    public class HomingSwitchPositionControl : CmmoBaseUserControl
    {
        #region Private Autos

        /// <summary>
        /// homingSwitchPositionPercent
        /// </summary>
        private double homingSwitchPositionPercent = 0.0;

        /// <summary>
        /// homingSwitchposition
        /// </summary>
        private double homingSwitchPosition = 0.0;

        /// <summary>
        /// enabled
        /// </summary>
        private bool enabled = false;

        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// pictureList
        /// </summary>
        private Zallevia.EditorSDK.Forms.PictureList pictureList;

        /// <summary>
        /// groupBoxHomingSwitchPosition
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxHomingSwitchPosition;

        /// <summary>
        /// valuePanelIndexPulseDistance
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelIndexPulseDistance;

        /// <summary>
        /// homingSwitchPositionScaleControl
        /// </summary>
        private HomingSwitchPositionScaleControl homingSwitchPositionScaleControl;

        #endregion

        #region Attributes

        public string HelpFile
        {
            set
            {
                // Write-only: assigning here replaces the help file the constructor set, but does
                // not pass it on to the scale control the way the constructor does.
                HelpInfo.HelpFile = value;
            }
        }

        /// <summary>
        /// Gets or sets the invalid bound lower.
        /// </summary>
        /// <value>The invalid bound lower.</value>
        public double InvalidBoundLower { get; set; }

        /// <summary>
        /// Gets or sets the critical bound lower.
        /// </summary>
        /// <value>The critical bound lower.</value>
        public double CriticalBoundLower { get; set; }

        /// <summary>
        /// Gets or sets the critical bound higher.
        /// </summary>
        /// <value>The critical bound higher.</value>
        public double CriticalBoundHigher { get; set; }

        /// <summary>
        /// Gets or sets the invalid bound higher.
        /// </summary>
        /// <value>The invalid bound higher.</value>
        public double InvalidBoundHigher { get; set; }

        /// <summary>
        /// Gets or sets the value range.
        /// </summary>
        /// <value>The value range.</value>
        public double ValueRange { get; set; }

        /// <summary>
        /// Gets or sets the state of the homing switch.
        /// </summary>
        /// <value>
        /// The state of the homing switch.
        /// </value>
        public CMMOBaseVarsT.HomingSwitchPositionRegionEnum HomingSwitchState { get; set; }

        /// <summary>
        /// Gets or sets the homing switch position percent.
        /// </summary>
        /// <value>The homing switch position percent.</value>
        public double HomingSwitchPositionPercent
        {
            get
            {
                return homingSwitchPositionPercent;
            }

            set
            {
                // The field is stored before the recompute because SetHomingSwitchPosition reads
                // the percentage back through the getter.
                homingSwitchPositionPercent = value;
                // Setting the percentage is the only setter in this class that recalculates range,
                // bounds, position and region; setting HomingSwitchPosition directly recalculates
                // nothing.
                SetHomingSwitchPosition();
            }
        }

        /// <summary>
        /// Gets or sets the homing switch position.
        /// </summary>
        /// <value>The homing switch position.</value>
        public double HomingSwitchPosition
        {
            get
            {
                return homingSwitchPosition;
            }

            set
            {
                // A plain store with no repaint or region update; SetHomingSwitchPosition writes
                // through this setter and then pushes the value on itself.
                homingSwitchPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="HomingSwitchPositionControl"/> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public new bool Enabled
        {
            get
            {
                return enabled;
            }

            set
            {
                // Hides the base Enabled with new, so the value only reaches the group box; the
                // scale control inside it reads the inherited Enabled when painting and so draws
                // its disabled look.
                enabled = value;
                groupBoxHomingSwitchPosition.Enabled = enabled;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="HomingSwitchPositionControl"/> class.
        /// </summary>
        public HomingSwitchPositionControl()
        {
            InitializeComponent();
            // Replaces the help file that InitializeComponent assigned, so the help file must be
            // set after that call.
            HelpInfo.HelpFile = "HomingSwitchPosition";
            // Copies the help file to the child scale control so both point to the same help file.
            homingSwitchPositionScaleControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }

        /// <summary>
        /// Initializes the unit types.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelIndexPulseDistance.UnitType = "Position";
        }

        /// <summary>
        /// Initializes translations.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxHomingSwitchPosition.TranslationKey =
                Translations.ParameterPageHomingHomingSwitchPositionControlGroupBoxHomingSwitchPosition.ID;

            valuePanelIndexPulseDistance.LabelTranslationKey =
                Translations.ParameterPageHomingHomingSwitchPositionControlValuePanelIndexPulseDistance.ID;
        }

        /// <summary>
        /// Sets the help info.
        /// </summary>
        protected override void SetupHelp()
        {
            valuePanelIndexPulseDistance.HelpInfo.Bookmark = "IndexPulseDistance";
        }

        /// <summary>
        /// Inits the SP.
        /// </summary>
        protected override void InitSP()
        {
            // init controls to data from current module
            base.InitSP();

            // register events
            Params.CmmoBase.Data.Configuration.Axis.Linear.ValueChanged += AxisLinear_ValueChanged;
            // Numerator and denominator share one handler, because either one changes the motor
            // gear factor in the range.
            Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.ValueChanged += MotorGearRatio_ValueChanged;
            Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.ValueChanged += MotorGearRatio_ValueChanged;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.ValueChanged += ExternalGearRatio_ValueChanged;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.ValueChanged += ExternalGearRatio_ValueChanged;
            // The ExternalGear flag goes to the same handler as the ratio parts, because it
            // decides whether the external ratio is used at all.
            Params.CmmoBase.Data.Configuration.Axis.ExternalGear.ValueChanged += ExternalGearRatio_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged += FeedConstantMeasured_ValueChanged;
            // Only the rotative setting feeds into the range, but both measurement systems trigger
            // a recompute.
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged += MeasurementSystem_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged += MeasurementSystem_ValueChanged;

            // Computes once at setup, so the panel and scale show values before any parameter
            // changes.
            SetHomingSwitchPosition();
        }

        /// <summary>
        /// Cleanups the SP.
        /// </summary>
        protected override void CleanupSP()
        {
            // Removes exactly the handlers InitSP added, so this page stops recalculating after
            // cleanup; a handler added there but not removed here would keep firing.
            Params.CmmoBase.Data.Configuration.Axis.Linear.ValueChanged -= AxisLinear_ValueChanged;
            Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.ValueChanged -= MotorGearRatio_ValueChanged;
            Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.ValueChanged -= MotorGearRatio_ValueChanged;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.ValueChanged -= ExternalGearRatio_ValueChanged;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.ValueChanged -= ExternalGearRatio_ValueChanged;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGear.ValueChanged -= ExternalGearRatio_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged -= FeedConstantMeasured_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged -= MeasurementSystem_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged -= MeasurementSystem_ValueChanged;

            // The base cleanup runs after the handlers are detached, mirroring InitSP, where the
            // base runs before they are attached.
            base.CleanupSP();
        }

        /// <summary>
        /// Event Handling for when AxisLinear Value has Changed
        /// </summary>
        /// <param name="sender">EventArg Sender</param>
        /// <param name="e">Event Data</param>
        private void AxisLinear_ValueChanged(Object sender, EventArgs e)
        {
            // Each of the five handlers ignores sender and event data and reruns the whole
            // calculation, whichever parameter changed.
            SetHomingSwitchPosition();
        }

        /// <summary>
        /// Event Handling for when MotorGearRatio Value has Changed
        /// </summary>
        /// <param name="sender">EventArg Sender</param>
        /// <param name="e">Event Data</param>
        private void MotorGearRatio_ValueChanged(Object sender, EventArgs e)
        {
            SetHomingSwitchPosition();
        }

        /// <summary>
        /// Event Handling for when ExternalGearRatio Value has Changed
        /// </summary>
        /// <param name="sender">EventArg Sender</param>
        /// <param name="e">Event Data</param>
        private void ExternalGearRatio_ValueChanged(Object sender, EventArgs e)
        {
            SetHomingSwitchPosition();
        }

        /// <summary>
        /// Event Handling for when FeedConstantMeasured Value has Changed
        /// </summary>
        /// <param name="sender">EventArg Sender</param>
        /// <param name="e">Event Data</param>
        private void FeedConstantMeasured_ValueChanged(Object sender, EventArgs e)
        {
            SetHomingSwitchPosition();
        }

        /// <summary>
        /// Event Handling for when MeasurementSystem Value has Changed
        /// </summary>
        /// <param name="sender">EventArg Sender</param>
        /// <param name="e">Event Data</param>
        private void MeasurementSystem_ValueChanged(Object sender, EventArgs e)
        {
            SetHomingSwitchPosition();
        }

        /// <summary>
        /// Sets the homing switch position.
        /// </summary>
        private void SetHomingSwitchPosition()
        {
            // The range and bounds must be rebuilt first, because the position and region below
            // are computed from them.
            UpdateHomingSwitchPositionControl();

            // Example: 40 percent of a range of 360 gives 144; the result is rounded to two
            // decimals, and later region checks use this rounded value.
            HomingSwitchPosition = Math.Round((HomingSwitchPositionPercent / 100.0) * ValueRange, 2);
            // Needed here because UpdateScaleControl, called inside
            // UpdateHomingSwitchPositionControl, copied the position from before this recompute.
            homingSwitchPositionScaleControl.HomingSwitchPosition = HomingSwitchPosition;
            valuePanelIndexPulseDistance.ValueText = HomingSwitchPosition.ToString(CultureInfo.CurrentCulture);
            // The region must follow the position update, since it compares the new position
            // against the bounds just derived.
            UpdateHomingSwitchRegion();

            // Repaints the scale so the arrow and labels reflect the values just set.
            homingSwitchPositionScaleControl.Invalidate();
        }

        /// <summary>
        /// Updates the homing switch position control.
        /// </summary>
        private void UpdateHomingSwitchPositionControl()
        {
            // A linear axis derives the range from the drive train; a rotary axis uses a fixed
            // range.
            if (Params.CmmoBase.Data.Configuration.Axis.Linear.Value) {
                // Motor gear ratio as a fraction of the two parameter values.
                Fraction gear = new Fraction(Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value);
                Fraction external;

                if (Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value) {
                    external = new Fraction(Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value);
                } else {
                    // With no external gear the factor is 1/1, so it leaves the range unchanged.
                    external = new Fraction(1L, 1L);
                }

                // Each ratio is divided as a double, so a ratio such as 1/2 gives 0.5 rather than
                // truncating. Example: motor 3/1, no external gear, measured feed constant 50
                // gives a range of 150.
                ValueRange = (gear.Numerator / (double)gear.Denominator) * (external.Numerator / (double)external.Denominator) * Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value;
            } else {
                if (Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value == CMMOBaseVarsT.RotativeMeasurementsEnum.Revolutions) {
                    // In revolutions one full turn spans a range of 1.
                    ValueRange = 1;
                } else {
                    // Any other rotative setting uses a range of 360.
                    ValueRange = 360;
                }
            }

            // Example: a range of 150 gives bounds of 37.5, 45, 105 and 112.5.
            InvalidBoundLower = 0.25 * ValueRange;
            CriticalBoundLower = 0.3 * ValueRange;
            CriticalBoundHigher = 0.7 * ValueRange;
            InvalidBoundHigher = 0.75 * ValueRange;

            // Runs after the bounds are set, so the scale receives the new range and bounds.
            UpdateScaleControl();
            UpdatePositionValuePanel();
        }

        /// <summary>
        /// UpdateScaleControl
        /// </summary>
        private void UpdateScaleControl()
        {
            // At this point HomingSwitchPosition still holds the previous value;
            // SetHomingSwitchPosition overwrites it on the scale right after.
            homingSwitchPositionScaleControl.HomingSwitchPosition = HomingSwitchPosition;
            homingSwitchPositionScaleControl.ValueRange = ValueRange;
            // Bounds are rounded to two decimals only for the scale labels; the region test uses
            // the unrounded fields.
            homingSwitchPositionScaleControl.InvalidBoundLowerValue = Math.Round(InvalidBoundLower, 2);
            homingSwitchPositionScaleControl.CriticalBoundLowerValue = Math.Round(CriticalBoundLower, 2);
            homingSwitchPositionScaleControl.CriticalBoundHigherValue = Math.Round(CriticalBoundHigher, 2);
            homingSwitchPositionScaleControl.InvalidBoundHigherValue = Math.Round(InvalidBoundHigher, 2);
        }

        /// <summary>
        /// UpdatePositionValuePanel
        /// </summary>
        private void UpdatePositionValuePanel()
        {
            // The panel is deactivated for percentages below 0 or above 100, e.g. 120. The
            // position is still computed: 120 percent of 360 gives 432, which falls in the Invalid
            // region.
            valuePanelIndexPulseDistance.Deactivated = (HomingSwitchPositionPercent < 0.0 || HomingSwitchPositionPercent > 100.0);
        }

        /// <summary>
        /// UpdateHomingSwitchRegion
        /// </summary>
        private void UpdateHomingSwitchRegion()
        {
            // Lower bounds count as inside and upper bounds as outside. With a range of 360 the
            // bounds are 90, 108, 252 and 270: 108 is Valid, 252 is Critical, 90 is Critical, 270
            // is Invalid.
            if (HomingSwitchPosition >= CriticalBoundLower && HomingSwitchPosition < CriticalBoundHigher) {
                HomingSwitchState = CMMOBaseVarsT.HomingSwitchPositionRegionEnum.Valid;
            } else if ((HomingSwitchPosition >= InvalidBoundLower && HomingSwitchPosition < CriticalBoundLower) ||
                       (HomingSwitchPosition >= CriticalBoundHigher && HomingSwitchPosition < InvalidBoundHigher)) {
                // Critical covers the two bands between the invalid and critical bounds, one on
                // each side of the valid middle.
                HomingSwitchState = CMMOBaseVarsT.HomingSwitchPositionRegionEnum.Critical;
            } else {
                // Everything else falls here, including negative positions and positions at or
                // above the upper invalid bound.
                HomingSwitchState = CMMOBaseVarsT.HomingSwitchPositionRegionEnum.Invalid;
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomingSwitchPositionControl));
            this.groupBoxHomingSwitchPosition = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.homingSwitchPositionScaleControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.HomingSwitchPositionScaleControl(this.components);
            this.valuePanelIndexPulseDistance = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.pictureList = new Zallevia.EditorSDK.Forms.PictureList();
            this.groupBoxHomingSwitchPosition.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxHomingSwitchPosition
            // 
            this.groupBoxHomingSwitchPosition.ComponentsEnabled = true;
            this.groupBoxHomingSwitchPosition.Controls.Add(this.homingSwitchPositionScaleControl);
            this.groupBoxHomingSwitchPosition.Controls.Add(this.valuePanelIndexPulseDistance);
            this.groupBoxHomingSwitchPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxHomingSwitchPosition.Location = new System.Drawing.Point(0, 0);
            this.groupBoxHomingSwitchPosition.Name = "groupBoxHomingSwitchPosition";
            this.groupBoxHomingSwitchPosition.Size = new System.Drawing.Size(316, 112);
            this.groupBoxHomingSwitchPosition.TabIndex = 0;
            this.groupBoxHomingSwitchPosition.TabStop = false;
            this.groupBoxHomingSwitchPosition.Text = "Einbaulage des Referenzschalters";
            this.groupBoxHomingSwitchPosition.TranslationKey = null;
            // 
            // homingSwitchPositionScaleControl
            // 
            this.homingSwitchPositionScaleControl.Command = null;
            this.homingSwitchPositionScaleControl.LinkedVar = null;
            this.homingSwitchPositionScaleControl.Location = new System.Drawing.Point(8, 46);
            this.homingSwitchPositionScaleControl.Name = "homingSwitchPositionScaleControl";
            this.homingSwitchPositionScaleControl.Size = new System.Drawing.Size(300, 60);
            this.homingSwitchPositionScaleControl.TabIndex = 1;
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
            // HomingSwitchPositionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxHomingSwitchPosition);
            this.HelpInfo.HelpFile = "HomingSwitchPositionControl";
            this.Name = "HomingSwitchPositionControl";
            this.Size = new System.Drawing.Size(316, 112);
            this.groupBoxHomingSwitchPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
