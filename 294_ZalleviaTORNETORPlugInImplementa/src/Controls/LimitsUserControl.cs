/*
 * Shows a drive's limitation status: which of velocity, acceleration, deceleration, force or force
 * ramp was limited, for which record and between which start and target values. InitSP subscribes
 * to the online-state and DisableForce changes, and CleanupSP removes those subscriptions.
 * OnSelection and OnDeselection attach and detach the status handler. When a status word arrives
 * with the new-value bit set, the handler unpacks its bit fields, rebinds every value panel to the
 * matching runtime variables for motion or force mode, and then recolours the panels to mark the
 * limited quantity. Going online or offline unbinds all panels and resets the status to 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	public class LimitsUserControl : CMAXBaseUserControl
	{
        #region CMAX Constants
        /// <summary>
        /// Status bit 0: the status handler ignores any status word that lacks this bit.
        /// </summary>
        const int NEW_VALUE = 1; //1
        /// <summary>
        /// Bits 1 to 5 each flag one limited quantity; a set bit highlights the limit panel, and a
        /// clear bit highlights the nominal panel of that pair.
        /// </summary>
        const int LIMIT_ACCELERATION = 1 << 1; //2
        const int LIMIT_DECELERATION = 1 << 2; //4
        const int LIMIT_VELOCITY = 1 << 3; //8
        const int LIMIT_FORCE = 1 << 4; //16
        const int LIMIT_FORCERAMP = 1 << 5; //32
        /// <summary>
        /// Bits 16 to 23 hold the record number; for example, status 0x00050001 yields record 5.
        /// </summary>
        const int LIMIT_RECORD_NUMBER = 0xFF0000;
        /// <summary>
        /// When set, there is no record, so the record panel shows "-" instead of a bound value.
        /// </summary>
        const int LIMIT_DIRECT_MODE = 0x01000000;
        /// <summary>
        /// Selects force mode: the force panels are bound and enabled, and the velocity,
        /// acceleration and deceleration panels are left unbound and disabled.
        /// </summary>
        const int LIMIT_FORCE_VALUE = 0x02000000;
        /// <summary>
        /// In motion mode, the nominal velocity, acceleration and deceleration panels show the text
        /// "Auto" instead of a bound value.
        /// </summary>
        const int LIMIT_AUTO_PROFILE = 0x04000000;
        #endregion
        #region Fields
        /// <summary>
        /// Designer container for components created with it, such as gbxLimits; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.ValuePanel vpNominalVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel vpLimitVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel vpLimitAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel vpNominalAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel vpLimitDeceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel vpNominalDeceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel vpLimitForce;
        private System.Windows.Forms.Label labelSeparator1;
        private Zallevia.EditorSDK.Forms.ValuePanel vpNominalForceRamp;
        private Zallevia.EditorSDK.Forms.ValuePanel vpLimitForceRamp;
        private Zallevia.EditorSDK.Forms.Label lblNominalValue;
        private Zallevia.EditorSDK.Forms.Label lblLimitValue;
        private Zallevia.EditorSDK.Forms.ValuePanel vpRecordNumber;
        private Zallevia.EditorSDK.Forms.GroupBox gbxLimits;
        private Zallevia.EditorSDK.Forms.ValuePanel vpStartPosition;
        private Zallevia.EditorSDK.Forms.ValuePanel vpTargetPosition;
        private Zallevia.EditorSDK.Forms.ValuePanel vpNominalForce;
        #endregion
        #region Constructors
        public LimitsUserControl()
        {
            InitializeComponent();
            // Starts with all panels cleared; if ServiceProvider is still null at this point, the
            // call does nothing.
            UpdateVariableBinding(false, 0);

            // The help file is named after the runtime type, so a derived control would look up
            // its own help file.
            this.HelpInfo.HelpFile = GetType().Name;

            //Field Names to DPS Help file topics
            vpRecordNumber.HelpInfo.Bookmark = "RecordNumber";
            vpStartPosition.HelpInfo.Bookmark = "StartPosition";
            vpTargetPosition.HelpInfo.Bookmark = "TargetPosition";
            vpNominalVelocity.HelpInfo.Bookmark = "NominalVelocity";
            vpLimitVelocity.HelpInfo.Bookmark = "LimitVelocity";
            vpNominalAcceleration.HelpInfo.Bookmark = "NominalAcceleration";
            vpLimitAcceleration.HelpInfo.Bookmark = "LimitAcceleration";
            vpNominalDeceleration.HelpInfo.Bookmark = "NominalDeceleration";
            vpLimitDeceleration.HelpInfo.Bookmark = "LimitDeceleration";
            vpNominalForce.HelpInfo.Bookmark = "NominalForce";
            vpLimitForce.HelpInfo.Bookmark = "LimitForce";
            vpNominalForceRamp.HelpInfo.Bookmark = "NominalForceRamp";
            vpLimitForceRamp.HelpInfo.Bookmark = "LimitForceRamp";
        }
		#endregion
		#region Public methods
        /// <summary>
        /// The user control gets active (e.g. user selects it from the task tree).
        /// </summary>
        public void OnSelection()
        {
            // connect to LimitationStatus value
            Params.Runtime.Limits.Status.ValueChanged += new System.EventHandler(this.LimitationStatus_ValueChanged);
        }

        /// <summary>
        /// The user control is being deactivated (the user selected another user control).
        /// Do things like disconnect from the PDO LimitationStatus Data
        /// </summary>
        public void OnDeselection()
        {
            // Removal works with a fresh delegate because delegates compare equal by target and
            // method; calling this without a prior OnSelection removes nothing.
            Params.Runtime.Limits.Status.ValueChanged -= new System.EventHandler(LimitationStatus_ValueChanged);
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Initializes the user control.
        /// </summary>
        protected override void InitSP()
        {
            // Base initialisation runs first; the translation keys, unit types and event hooks
            // below are applied on top of it.
            base.InitSP();

            // set label strings for translation purpose
            gbxLimits.TranslationKey = Translations.LimitsGroupBox.ID;
            lblNominalValue.TranslationKey = Translations.LimitsNominalValueLabel.ID;
            lblLimitValue.TranslationKey = Translations.LimitsLimitValueLabel.ID;
            vpNominalVelocity.LabelTranslationKey = Translations.LimitsVelocityValuePanel.ID;
            vpNominalAcceleration.LabelTranslationKey = Translations.LimitsAccelerationValuePanel.ID;
            vpNominalDeceleration.LabelTranslationKey = Translations.LimitsDecelerationValuePanel.ID;
            vpNominalForce.LabelTranslationKey = Translations.LimitsForceValuePanel.ID;
            vpNominalForceRamp.LabelTranslationKey = Translations.LimitsForceRampValuePanel.ID;
            vpRecordNumber.LabelTranslationKey = Translations.LimitsRecordNumberValuePanel.ID;
            vpStartPosition.LabelTranslationKey = Translations.LimitsStartPositionValuePanel.ID;
            vpTargetPosition.LabelTranslationKey = Translations.LimitsTargetPositionValuePanel.ID;

            // set unit types
            vpNominalVelocity.UnitType = "LimitVelocityOnline";
            // Each nominal panel and its limit panel share one unit type, so the two columns of a
            // row appear in the same unit.
            vpLimitVelocity.UnitType = "LimitVelocityOnline";
            vpNominalAcceleration.UnitType = "LimitAccelerationOnline";
            vpLimitAcceleration.UnitType = "LimitAccelerationOnline";
            // Deceleration reuses the acceleration unit type.
            vpNominalDeceleration.UnitType = "LimitAccelerationOnline";
            vpLimitDeceleration.UnitType = "LimitAccelerationOnline";
            vpNominalForce.UnitType = "ForceOnline";
            vpLimitForce.UnitType = "ForceOnline";
            vpNominalForceRamp.UnitType = "ForceRampOnline";
            vpLimitForceRamp.UnitType = "ForceRampOnline";
            // Position units are the default; UpdateVariableBinding switches start and target to
            // force units in force mode and back again.
            vpStartPosition.UnitType = "PositionOnline";
            vpTargetPosition.UnitType = "PositionOnline";

            // when the project is switched online/offline then remove/add the variable links
            Params.Drives.Device.Status.Online.AsyncValueChanged += new EventHandler(OnlineValue_Changed);

            // when force is disabled/enabled then hide/show the force entries
            Params.CMAX.Axis[0].DisableForce.ValueChanged += new EventHandler(DisableForce_ValueChanged);

            // Applies the current DisableForce value at once, because the handler above only runs
            // when the value changes.
            UpdateAddDataEntries();
        }

        /// <summary>
        /// Cleanup control.
        /// </summary>
        protected override void CleanupSP()
        {
            // Must mirror the subscriptions made in InitSP; a handler left attached would keep
            // firing for this control after cleanup.
            Params.Drives.Device.Status.Online.AsyncValueChanged -= new EventHandler(OnlineValue_Changed);
            Params.CMAX.Axis[0].DisableForce.ValueChanged -= new EventHandler(DisableForce_ValueChanged);

            // Base cleanup runs last, the reverse of the order used in InitSP.
            base.CleanupSP();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			this.vpLimitForce = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpNominalForce = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpLimitDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpNominalDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpLimitAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpNominalAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpLimitVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpNominalVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.gbxLimits = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.vpTargetPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpStartPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpRecordNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpNominalForceRamp = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpLimitForceRamp = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.labelSeparator1 = new System.Windows.Forms.Label();
			this.lblNominalValue = new Zallevia.EditorSDK.Forms.Label();
			this.lblLimitValue = new Zallevia.EditorSDK.Forms.Label();
			this.gbxLimits.SuspendLayout();
			this.SuspendLayout();
			// 
			// vpLimitForce
			// 
			this.vpLimitForce.Command = null;
			this.vpLimitForce.DisplayFormat.ReadOnly = false;
			this.vpLimitForce.Editable = false;
			this.vpLimitForce.EditFormat.ReadOnly = false;
			this.vpLimitForce.LabelText = "";
			this.vpLimitForce.LabelWidth = ((int)(0));
			this.vpLimitForce.LinkedVar = null;
			this.vpLimitForce.Location = new System.Drawing.Point(336, 152);
			this.vpLimitForce.MaxValue = 0;
			this.vpLimitForce.MinValue = 0;
			this.vpLimitForce.Name = "vpLimitForce";
			this.vpLimitForce.Size = new System.Drawing.Size(120, 24);
			this.vpLimitForce.TabIndex = 13;
			this.vpLimitForce.TabStop = false;
			this.vpLimitForce.UnitText = "N";
			this.vpLimitForce.UnitWidth = 40;
			this.vpLimitForce.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpLimitForce.ValueText = "";
			// 
			// vpNominalForce
			// 
			this.vpNominalForce.Command = null;
			this.vpNominalForce.DisplayFormat.ReadOnly = false;
			this.vpNominalForce.Editable = false;
			this.vpNominalForce.EditFormat.ReadOnly = false;
			this.vpNominalForce.LabelText = "Force:";
			this.vpNominalForce.LabelWidth = 184;
			this.vpNominalForce.LinkedVar = null;
			this.vpNominalForce.Location = new System.Drawing.Point(16, 152);
			this.vpNominalForce.MaxValue = 0;
			this.vpNominalForce.MinValue = 0;
			this.vpNominalForce.Name = "vpNominalForce";
			this.vpNominalForce.Size = new System.Drawing.Size(264, 24);
			this.vpNominalForce.TabIndex = 12;
			this.vpNominalForce.TabStop = false;
			this.vpNominalForce.UnitWidth = 0;
			this.vpNominalForce.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpNominalForce.ValueText = "";
			// 
			// vpLimitDeceleration
			// 
			this.vpLimitDeceleration.Command = null;
			this.vpLimitDeceleration.DisplayFormat.ReadOnly = false;
			this.vpLimitDeceleration.Editable = false;
			this.vpLimitDeceleration.EditFormat.ReadOnly = false;
			this.vpLimitDeceleration.LabelText = "";
			this.vpLimitDeceleration.LabelWidth = ((int)(0));
			this.vpLimitDeceleration.LinkedVar = null;
			this.vpLimitDeceleration.Location = new System.Drawing.Point(336, 128);
			this.vpLimitDeceleration.MaxValue = 0;
			this.vpLimitDeceleration.MinValue = 0;
			this.vpLimitDeceleration.Name = "vpLimitDeceleration";
			this.vpLimitDeceleration.Size = new System.Drawing.Size(120, 24);
			this.vpLimitDeceleration.TabIndex = 11;
			this.vpLimitDeceleration.TabStop = false;
			this.vpLimitDeceleration.UnitText = "m/s²";
			this.vpLimitDeceleration.UnitWidth = 40;
			this.vpLimitDeceleration.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpLimitDeceleration.ValueText = "";
			// 
			// vpNominalDeceleration
			// 
			this.vpNominalDeceleration.Command = null;
			this.vpNominalDeceleration.DisplayFormat.ReadOnly = false;
			this.vpNominalDeceleration.Editable = false;
			this.vpNominalDeceleration.EditFormat.ReadOnly = false;
			this.vpNominalDeceleration.LabelText = "Deceleration:";
			this.vpNominalDeceleration.LabelWidth = 184;
			this.vpNominalDeceleration.LinkedVar = null;
			this.vpNominalDeceleration.Location = new System.Drawing.Point(16, 128);
			this.vpNominalDeceleration.MaxValue = 0;
			this.vpNominalDeceleration.MinValue = 0;
			this.vpNominalDeceleration.Name = "vpNominalDeceleration";
			this.vpNominalDeceleration.Size = new System.Drawing.Size(264, 24);
			this.vpNominalDeceleration.TabIndex = 10;
			this.vpNominalDeceleration.TabStop = false;
			this.vpNominalDeceleration.UnitWidth = 0;
			this.vpNominalDeceleration.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpNominalDeceleration.ValueText = "";
			// 
			// vpLimitAcceleration
			// 
			this.vpLimitAcceleration.Command = null;
			this.vpLimitAcceleration.DisplayFormat.ReadOnly = false;
			this.vpLimitAcceleration.Editable = false;
			this.vpLimitAcceleration.EditFormat.ReadOnly = false;
			this.vpLimitAcceleration.LabelText = "";
			this.vpLimitAcceleration.LabelWidth = ((int)(0));
			this.vpLimitAcceleration.LinkedVar = null;
			this.vpLimitAcceleration.Location = new System.Drawing.Point(336, 104);
			this.vpLimitAcceleration.MaxValue = 0;
			this.vpLimitAcceleration.MinValue = 0;
			this.vpLimitAcceleration.Name = "vpLimitAcceleration";
			this.vpLimitAcceleration.Size = new System.Drawing.Size(120, 24);
			this.vpLimitAcceleration.TabIndex = 9;
			this.vpLimitAcceleration.TabStop = false;
			this.vpLimitAcceleration.UnitText = "m/s²";
			this.vpLimitAcceleration.UnitWidth = 40;
			this.vpLimitAcceleration.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpLimitAcceleration.ValueText = "";
			// 
			// vpNominalAcceleration
			// 
			this.vpNominalAcceleration.Command = null;
			this.vpNominalAcceleration.DisplayFormat.ReadOnly = false;
			this.vpNominalAcceleration.Editable = false;
			this.vpNominalAcceleration.EditFormat.ReadOnly = false;
			this.vpNominalAcceleration.LabelText = "Acceleration:";
			this.vpNominalAcceleration.LabelWidth = 184;
			this.vpNominalAcceleration.LinkedVar = null;
			this.vpNominalAcceleration.Location = new System.Drawing.Point(16, 104);
			this.vpNominalAcceleration.MaxValue = 0;
			this.vpNominalAcceleration.MinValue = 0;
			this.vpNominalAcceleration.Name = "vpNominalAcceleration";
			this.vpNominalAcceleration.Size = new System.Drawing.Size(264, 24);
			this.vpNominalAcceleration.TabIndex = 8;
			this.vpNominalAcceleration.TabStop = false;
			this.vpNominalAcceleration.UnitWidth = 0;
			this.vpNominalAcceleration.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpNominalAcceleration.ValueText = "";
			// 
			// vpLimitVelocity
			// 
			this.vpLimitVelocity.Command = null;
			this.vpLimitVelocity.DisplayFormat.ReadOnly = false;
			this.vpLimitVelocity.Editable = false;
			this.vpLimitVelocity.EditFormat.ReadOnly = false;
			this.vpLimitVelocity.LabelText = "";
			this.vpLimitVelocity.LabelWidth = ((int)(0));
			this.vpLimitVelocity.LinkedVar = null;
			this.vpLimitVelocity.Location = new System.Drawing.Point(336, 80);
			this.vpLimitVelocity.MaxValue = 0;
			this.vpLimitVelocity.MinValue = 0;
			this.vpLimitVelocity.Name = "vpLimitVelocity";
			this.vpLimitVelocity.Size = new System.Drawing.Size(120, 24);
			this.vpLimitVelocity.TabIndex = 7;
			this.vpLimitVelocity.TabStop = false;
			this.vpLimitVelocity.UnitText = "m/s";
			this.vpLimitVelocity.UnitWidth = 40;
			this.vpLimitVelocity.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpLimitVelocity.ValueText = "";
			// 
			// vpNominalVelocity
			// 
			this.vpNominalVelocity.Command = null;
			this.vpNominalVelocity.DisplayFormat.ReadOnly = false;
			this.vpNominalVelocity.Editable = false;
			this.vpNominalVelocity.EditFormat.ReadOnly = false;
			this.vpNominalVelocity.LabelText = "Velocity:";
			this.vpNominalVelocity.LabelWidth = 184;
			this.vpNominalVelocity.LinkedVar = null;
			this.vpNominalVelocity.Location = new System.Drawing.Point(16, 80);
			this.vpNominalVelocity.MaxValue = 0;
			this.vpNominalVelocity.MinValue = 0;
			this.vpNominalVelocity.Name = "vpNominalVelocity";
			this.vpNominalVelocity.Size = new System.Drawing.Size(264, 24);
			this.vpNominalVelocity.TabIndex = 6;
			this.vpNominalVelocity.TabStop = false;
			this.vpNominalVelocity.UnitWidth = 0;
			this.vpNominalVelocity.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpNominalVelocity.ValueText = "";
			// 
			// gbxLimits
			// 
			this.gbxLimits.ComponentsEnabled = true;
			this.gbxLimits.Controls.Add(this.vpTargetPosition);
			this.gbxLimits.Controls.Add(this.vpStartPosition);
			this.gbxLimits.Controls.Add(this.vpRecordNumber);
			this.gbxLimits.Controls.Add(this.vpNominalForceRamp);
			this.gbxLimits.Controls.Add(this.vpLimitForceRamp);
			this.gbxLimits.Controls.Add(this.labelSeparator1);
			this.gbxLimits.Controls.Add(this.vpNominalVelocity);
			this.gbxLimits.Controls.Add(this.vpLimitVelocity);
			this.gbxLimits.Controls.Add(this.vpNominalAcceleration);
			this.gbxLimits.Controls.Add(this.vpLimitAcceleration);
			this.gbxLimits.Controls.Add(this.vpNominalDeceleration);
			this.gbxLimits.Controls.Add(this.vpLimitDeceleration);
			this.gbxLimits.Controls.Add(this.vpNominalForce);
			this.gbxLimits.Controls.Add(this.vpLimitForce);
			this.gbxLimits.Controls.Add(this.lblNominalValue);
			this.gbxLimits.Controls.Add(this.lblLimitValue);
			this.gbxLimits.Location = new System.Drawing.Point(0, 0);
			this.gbxLimits.Name = "gbxLimits";
			this.gbxLimits.Size = new System.Drawing.Size(464, 216);
			this.gbxLimits.TabIndex = 0;
			this.gbxLimits.TabStop = false;
			this.gbxLimits.Text = "LimitsGroupBox";
			this.gbxLimits.TranslationKey = "LimitsGroupBox";
			// 
			// vpTargetPosition
			// 
			this.vpTargetPosition.Command = null;
			this.vpTargetPosition.DisplayFormat.ReadOnly = false;
			this.vpTargetPosition.Editable = false;
			this.vpTargetPosition.EditFormat.ReadOnly = false;
			this.vpTargetPosition.LabelText = "nach:";
			this.vpTargetPosition.LabelWidth = 48;
			this.vpTargetPosition.LinkedVar = null;
			this.vpTargetPosition.Location = new System.Drawing.Point(288, 24);
			this.vpTargetPosition.MaxValue = 0;
			this.vpTargetPosition.MinValue = 0;
			this.vpTargetPosition.Name = "vpTargetPosition";
			this.vpTargetPosition.Size = new System.Drawing.Size(168, 24);
			this.vpTargetPosition.TabIndex = 2;
			this.vpTargetPosition.TabStop = false;
			this.vpTargetPosition.UnitText = "mm";
			this.vpTargetPosition.UnitWidth = 40;
			this.vpTargetPosition.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpTargetPosition.ValueText = "";
			// 
			// vpStartPosition
			// 
			this.vpStartPosition.Command = null;
			this.vpStartPosition.DisplayFormat.ReadOnly = false;
			this.vpStartPosition.Editable = false;
			this.vpStartPosition.EditFormat.ReadOnly = false;
			this.vpStartPosition.LabelText = "von:";
			this.vpStartPosition.LabelWidth = 48;
			this.vpStartPosition.LinkedVar = null;
			this.vpStartPosition.Location = new System.Drawing.Point(152, 24);
			this.vpStartPosition.MaxValue = 0;
			this.vpStartPosition.MinValue = 0;
			this.vpStartPosition.Name = "vpStartPosition";
			this.vpStartPosition.Size = new System.Drawing.Size(128, 24);
			this.vpStartPosition.TabIndex = 1;
			this.vpStartPosition.TabStop = false;
			this.vpStartPosition.UnitWidth = 0;
			this.vpStartPosition.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpStartPosition.ValueText = "";
			// 
			// vpRecordNumber
			// 
			this.vpRecordNumber.Command = null;
			this.vpRecordNumber.DisplayFormat.ReadOnly = false;
			this.vpRecordNumber.Editable = false;
			this.vpRecordNumber.EditFormat.ReadOnly = false;
			this.vpRecordNumber.LabelText = "Recordno.::";
			this.vpRecordNumber.LabelWidth = 96;
			this.vpRecordNumber.LinkedVar = null;
			this.vpRecordNumber.Location = new System.Drawing.Point(16, 24);
			this.vpRecordNumber.MaxValue = 0;
			this.vpRecordNumber.MinValue = 0;
			this.vpRecordNumber.Name = "vpRecordNumber";
			this.vpRecordNumber.Size = new System.Drawing.Size(128, 24);
			this.vpRecordNumber.TabIndex = 0;
			this.vpRecordNumber.TabStop = false;
			this.vpRecordNumber.UnitWidth = 0;
			this.vpRecordNumber.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpRecordNumber.ValueText = "";
			// 
			// vpNominalForceRamp
			// 
			this.vpNominalForceRamp.Command = null;
			this.vpNominalForceRamp.DisplayFormat.ReadOnly = false;
			this.vpNominalForceRamp.Editable = false;
			this.vpNominalForceRamp.EditFormat.ReadOnly = false;
			this.vpNominalForceRamp.LabelText = "Forceramp:";
			this.vpNominalForceRamp.LabelWidth = 184;
			this.vpNominalForceRamp.LinkedVar = null;
			this.vpNominalForceRamp.Location = new System.Drawing.Point(16, 176);
			this.vpNominalForceRamp.MaxValue = 0;
			this.vpNominalForceRamp.MinValue = 0;
			this.vpNominalForceRamp.Name = "vpNominalForceRamp";
			this.vpNominalForceRamp.Size = new System.Drawing.Size(264, 24);
			this.vpNominalForceRamp.TabIndex = 14;
			this.vpNominalForceRamp.TabStop = false;
			this.vpNominalForceRamp.UnitWidth = 0;
			this.vpNominalForceRamp.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpNominalForceRamp.ValueText = "";
			// 
			// vpLimitForceRamp
			// 
			this.vpLimitForceRamp.Command = null;
			this.vpLimitForceRamp.DisplayFormat.ReadOnly = false;
			this.vpLimitForceRamp.Editable = false;
			this.vpLimitForceRamp.EditFormat.ReadOnly = false;
			this.vpLimitForceRamp.LabelText = "";
			this.vpLimitForceRamp.LabelWidth = ((int)(0));
			this.vpLimitForceRamp.LinkedVar = null;
			this.vpLimitForceRamp.Location = new System.Drawing.Point(336, 176);
			this.vpLimitForceRamp.MaxValue = 0;
			this.vpLimitForceRamp.MinValue = 0;
			this.vpLimitForceRamp.Name = "vpLimitForceRamp";
			this.vpLimitForceRamp.Size = new System.Drawing.Size(120, 24);
			this.vpLimitForceRamp.TabIndex = 15;
			this.vpLimitForceRamp.TabStop = false;
			this.vpLimitForceRamp.UnitText = "N/s";
			this.vpLimitForceRamp.UnitWidth = 40;
			this.vpLimitForceRamp.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpLimitForceRamp.ValueText = "";
			// 
			// labelSeparator1
			// 
			this.labelSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSeparator1.Location = new System.Drawing.Point(8, 51);
			this.labelSeparator1.Name = "labelSeparator1";
			this.labelSeparator1.Size = new System.Drawing.Size(448, 3);
			this.labelSeparator1.TabIndex = 3;
			// 
			// lblNominalValue
			// 
			this.lblNominalValue.DisplayFormat.ReadOnly = false;
			this.lblNominalValue.Location = new System.Drawing.Point(200, 56);
			this.lblNominalValue.Name = "lblNominalValue";
			this.lblNominalValue.Size = new System.Drawing.Size(88, 20);
			this.lblNominalValue.TabIndex = 4;
			this.lblNominalValue.Text = "NominalValue";
			this.lblNominalValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblNominalValue.TextVarLink = null;
			// 
			// lblLimitValue
			// 
			this.lblLimitValue.DisplayFormat.ReadOnly = false;
			this.lblLimitValue.Location = new System.Drawing.Point(336, 56);
			this.lblLimitValue.Name = "lblLimitValue";
			this.lblLimitValue.Size = new System.Drawing.Size(80, 20);
			this.lblLimitValue.TabIndex = 5;
			this.lblLimitValue.Text = "LimitValue";
			this.lblLimitValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLimitValue.TextVarLink = null;
			// 
			// LimitsUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.gbxLimits);
			this.Name = "LimitsUserControl";
			this.Size = new System.Drawing.Size(464, 216);
			this.gbxLimits.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Helperfunctions

        void LimitationStatus_ValueChanged(object sender, System.EventArgs e)
        {
            // The status is read once into a local, so every bit test below uses the same
            // snapshot.
            long LimitState = (long)Params.Runtime.Limits.Status.Value;
            //only update values if there are new values
            if ((LimitState & NEW_VALUE) != 0)
            {
                // Rebinds the panels for the mode named by this status word before the record
                // number and colours are handled.
                UpdateVariableBinding(true, LimitState);

                // The mask is applied to the unsigned value and shifted down 16 bits; for example,
                // 0x00030009 gives record 3, with NEW_VALUE and LIMIT_VELOCITY also set.
                int recordNumber = (int)(((uint)LimitState & LIMIT_RECORD_NUMBER) >> 16);
                bool directMode = ((LimitState & LIMIT_DIRECT_MODE) > 0);

                // Stores the decoded number in the runtime variable that vpRecordNumber is bound
                // to in the non-direct case.
                Params.Runtime.Limits.RecordNumber.Value = recordNumber;

                if (directMode)
                {
                    // In direct mode the binding is cleared, so the "-" text is not overwritten by
                    // a linked value.
                    vpRecordNumber.ValueVar = "";
                    vpRecordNumber.ValueText = "-";
                }
                else
                {
                    vpRecordNumber.ValueVarLink = Params.Runtime.Limits.RecordNumber;
                }
                // Asks the service provider to run the ReadLimitationInfo command, with no
                // arguments, after each new status.
                ServiceProvider.SendCommand("ReadLimitationInfo", new Zallevia.EditorSDK.CommandEventArgs(null));
                // Colours are set after rebinding, because SetLimitColor reads each panel's
                // ValueVar.
                UpdateValuePanelColors(LimitState);
            }
        }

        /// <summary>
        /// Set the Backcolor 
        /// </summary>
        /// <param name="val">The value panel</param>
        /// <param name="UsedValue">determines wich color to take</param>
        static void SetLimitColor(Zallevia.EditorSDK.Forms.ValuePanel val, bool UsedValue)
        {
            // A used value gets the Info back colour and normal text; an unused one gets the
            // Window back colour and dark grey text; a panel whose ValueVar is null keeps the
            // Control back colour in either case.
            if (UsedValue == true)
            {
                if (val.ValueVar == null)
                {
                    val.ValueBackColor = SystemColors.Control;
                }
                else
                {
                    val.ValueBackColor = SystemColors.Info;
                }
                val.ValueForeColor = SystemColors.WindowText;
            }
            else
            {
                if (val.ValueVar == null)
                {
                    val.ValueBackColor = SystemColors.Control;
                }
                else
                {
                    val.ValueBackColor = SystemColors.Window;
                }
                val.ValueForeColor = Color.DarkGray;
            }
        }

        /// <summary>
        /// Undoes what UpdateValuePanelColors changes: the back colour and the Enabled state.
        /// </summary>
        static void ResetLimitColor(Zallevia.EditorSDK.Forms.ValuePanel val)
        {
            val.ValueBackColor = SystemColors.Control;
            val.Enabled = true;
        }
        
        void OnlineValue_Changed(object sender, System.EventArgs e)
        {
            // Runs with newValue false, so on both transitions every panel is emptied and the
            // status is reset to 0; after going online the panels stay empty until a status word
            // with NEW_VALUE arrives.
            UpdateVariableBinding(false, 0);
            // Colours are reset only when going offline.
            if (Params.Drives.Device.Status.Online.Value == false)
            {
                ResetLimitColor(vpNominalVelocity);
                ResetLimitColor(vpLimitVelocity);
                ResetLimitColor(vpNominalAcceleration);
                ResetLimitColor(vpLimitAcceleration);
                ResetLimitColor(vpNominalDeceleration);
                ResetLimitColor(vpLimitDeceleration);
                ResetLimitColor(vpNominalForce);
                ResetLimitColor(vpLimitForce);
                ResetLimitColor(vpNominalForceRamp);
                ResetLimitColor(vpLimitForceRamp);
            }
        }
        #endregion

        private void DisableForce_ValueChanged(object sender, EventArgs e)
        {
            // The DisableForce handler only refreshes the visibility of the force panels.
            UpdateAddDataEntries();
        }

        private void UpdateAddDataEntries()
        {
            // When DisableForce is true, all four force and force ramp panels are hidden.
            bool VisibilityState = !Params.CMAX.Axis[0].DisableForce.Value;
            vpNominalForce.Visible = VisibilityState;
            vpLimitForce.Visible = VisibilityState;
            vpNominalForceRamp.Visible = VisibilityState;
            vpLimitForceRamp.Visible = VisibilityState;
        }

        /// <summary>
        /// connect the valuepanel to the right CMAX variable for online link to device
        /// </summary>
        /// <param name="newValue">Are values new</param>
        /// <param name="state">Limitation state</param>
        void UpdateVariableBinding(bool newValue, long state)
        {
            // Without a service provider nothing is changed, which covers the call made from the
            // constructor.
            if (ServiceProvider != null)
            {
                // All bindings and texts are cleared first, so no panel keeps a value from the
                // previous mode or from the offline state.
                vpNominalVelocity.ValueVar = "";
                vpLimitVelocity.ValueVar = "";
                vpNominalAcceleration.ValueVar = "";
                vpLimitAcceleration.ValueVar = "";
                vpNominalDeceleration.ValueVar = "";
                vpLimitDeceleration.ValueVar = "";
                vpNominalForce.ValueVar = "";
                vpLimitForce.ValueVar = "";
                vpNominalForceRamp.ValueVar = "";
                vpLimitForceRamp.ValueVar = "";
                vpRecordNumber.ValueVar = "";
                vpStartPosition.ValueVar = "";
                vpTargetPosition.ValueVar = "";

                vpNominalVelocity.ValueText = "";
                vpLimitVelocity.ValueText = "";
                vpNominalAcceleration.ValueText = "";
                vpLimitAcceleration.ValueText = "";
                vpNominalDeceleration.ValueText = "";
                vpLimitDeceleration.ValueText = "";
                vpNominalForce.ValueText = "";
                vpLimitForce.ValueText = "";
                vpNominalForceRamp.ValueText = "";
                vpLimitForceRamp.ValueText = "";
                vpRecordNumber.ValueText = "";
                vpStartPosition.ValueText = "";
                vpTargetPosition.ValueText = "";

                // New bindings are made only when the device is online and the caller reports a
                // new status word.
                if (Params.Drives.Device.Status.Online.Value && newValue)
                {
                    // Motion mode: start and target show positions, and velocity, acceleration and
                    // deceleration are bound.
                    if ((state & LIMIT_FORCE_VALUE) == 0)
                    {
                        vpStartPosition.ValueVarLink = Params.Runtime.Limits.StartPosition;
                        vpTargetPosition.ValueVarLink = Params.Runtime.Limits.TargetPosition;
                        vpStartPosition.UnitType = "PositionOnline";
                        vpTargetPosition.UnitType = "PositionOnline";

                        // Without the auto-profile bit, the nominal values are bound to runtime
                        // variables.
                        if ((state & LIMIT_AUTO_PROFILE) == 0)
                        {
                            // Right alignment is set here because the Auto branch centres these
                            // panels, and the setting would otherwise persist.
                            vpNominalVelocity.ValueTextAlign = HorizontalAlignment.Right;
                            vpNominalAcceleration.ValueTextAlign = HorizontalAlignment.Right;
                            vpNominalDeceleration.ValueTextAlign = HorizontalAlignment.Right;

                            vpNominalVelocity.ValueVarLink = Params.Runtime.Limits.NominalVelocity;
                            vpNominalAcceleration.ValueVarLink = Params.Runtime.Limits.NominalAcceleration;
                            vpNominalDeceleration.ValueVarLink = Params.Runtime.Limits.NominalDeceleration;
                        }
                        else
                        {
                            vpNominalVelocity.ValueTextAlign = HorizontalAlignment.Center;
                            vpNominalAcceleration.ValueTextAlign = HorizontalAlignment.Center;
                            vpNominalDeceleration.ValueTextAlign = HorizontalAlignment.Center;

                            vpNominalVelocity.ValueText = "Auto";
                            vpNominalAcceleration.ValueText = "Auto";
                            vpNominalDeceleration.ValueText = "Auto";
                        }

                        // The limit values are bound whether or not the auto-profile bit is set.
                        vpLimitVelocity.ValueVarLink = Params.Runtime.Limits.LimitVelocity;
                        vpLimitAcceleration.ValueVarLink = Params.Runtime.Limits.LimitAcceleration;
                        vpLimitDeceleration.ValueVarLink = Params.Runtime.Limits.LimitDeceleration;
                    }
                    else
                    {
                        // Force mode: start shows StartForce, and target shows the same
                        // NominalForce variable as vpNominalForce.
                        vpStartPosition.ValueVarLink = Params.Runtime.Limits.StartForce;
                        vpTargetPosition.ValueVarLink = Params.Runtime.Limits.NominalForce;
                        vpStartPosition.UnitType = "ForceOnline";
                        vpTargetPosition.UnitType = "ForceOnline";

                        vpNominalForce.ValueVarLink = Params.Runtime.Limits.NominalForce;
                        vpLimitForce.ValueVarLink = Params.Runtime.Limits.LimitForce;
                        vpNominalForceRamp.ValueVarLink = Params.Runtime.Limits.NominalForceRamp;
                        vpLimitForceRamp.ValueVarLink = Params.Runtime.Limits.LimitForceRamp;
                    }
                }
                else
                {
                    // Resetting the status to 0 clears NEW_VALUE; if this raises ValueChanged, the
                    // handler returns without rebinding.
                    Params.Runtime.Limits.Status.Value = 0;
                }
            }
        }

        /// <summary>
        /// Example: with LIMIT_FORCE_VALUE clear and LIMIT_VELOCITY set, vpLimitVelocity is
        /// highlighted and vpNominalVelocity is greyed. Acceleration and deceleration stay nominal,
        /// and the force panels are marked unused and disabled.
        /// </summary>
        void UpdateValuePanelColors(long state)
        {
            // velocity
            SetLimitColor(vpNominalVelocity, ((state & LIMIT_VELOCITY) == 0) && ((state & LIMIT_FORCE_VALUE) == 0));
            SetLimitColor(vpLimitVelocity, ((state & LIMIT_VELOCITY) != 0) && ((state & LIMIT_FORCE_VALUE) == 0));
            SetLimitColor(vpNominalAcceleration, ((state & LIMIT_ACCELERATION) == 0) && ((state & LIMIT_FORCE_VALUE) == 0));
            SetLimitColor(vpLimitAcceleration, ((state & LIMIT_ACCELERATION) != 0) && ((state & LIMIT_FORCE_VALUE) == 0));
            SetLimitColor(vpNominalDeceleration, ((state & LIMIT_DECELERATION) == 0) && ((state & LIMIT_FORCE_VALUE) == 0));
            SetLimitColor(vpLimitDeceleration, ((state & LIMIT_DECELERATION) != 0) && ((state & LIMIT_FORCE_VALUE) == 0));

            // force
            SetLimitColor(vpNominalForce, ((state & LIMIT_FORCE) == 0) && ((state & LIMIT_FORCE_VALUE) != 0));
            SetLimitColor(vpLimitForce, ((state & LIMIT_FORCE) != 0) && ((state & LIMIT_FORCE_VALUE) != 0));
            SetLimitColor(vpNominalForceRamp, ((state & LIMIT_FORCERAMP) == 0) && ((state & LIMIT_FORCE_VALUE) != 0));
            SetLimitColor(vpLimitForceRamp, ((state & LIMIT_FORCERAMP) != 0) && ((state & LIMIT_FORCE_VALUE) != 0));

            // Only the panels of the active mode stay enabled: motion panels when
            // LIMIT_FORCE_VALUE is clear, force panels when it is set.
            vpNominalVelocity.Enabled = (((state & LIMIT_FORCE_VALUE) == 0));
            vpLimitVelocity.Enabled = (((state & LIMIT_FORCE_VALUE) == 0));
            vpNominalAcceleration.Enabled = (((state & LIMIT_FORCE_VALUE) == 0));
            vpLimitAcceleration.Enabled = (((state & LIMIT_FORCE_VALUE) == 0));
            vpNominalDeceleration.Enabled = (((state & LIMIT_FORCE_VALUE) == 0));
            vpLimitDeceleration.Enabled = (((state & LIMIT_FORCE_VALUE) == 0));

            vpNominalForce.Enabled = (((state & LIMIT_FORCE_VALUE) != 0));
            vpLimitForce.Enabled = (((state & LIMIT_FORCE_VALUE) != 0));
            vpNominalForceRamp.Enabled = (((state & LIMIT_FORCE_VALUE) != 0));
            vpLimitForceRamp.Enabled = (((state & LIMIT_FORCE_VALUE) != 0));
        }
    }
}
