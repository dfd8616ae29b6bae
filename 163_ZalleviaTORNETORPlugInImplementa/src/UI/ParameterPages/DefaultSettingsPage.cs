/*
 * Shows and edits the default motion values of the record table and its two maximum offset limits,
 * using ten value panels bound to parameter variables. The Setup overrides bind the panels to
 * their variables and set unit types, translation keys and help bookmarks. The
 * CommunicationAdapter property pairs the same ten panels with named upload and download commands.
 * InitSP subscribes to two application-data variables and CleanupSP removes those subscriptions.
 * While the page is active, UpdateControls deactivates or re-enables the deceleration and offset
 * panels to match those two variables.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// Page showing the record-table defaults; it reads and writes parameter variables only through
    /// its panel bindings and the commands it sends.
    /// </summary>
    public class DefaultSettingsPage : CmmoBaseMainPage
    {
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxBasicData;
        private CmmoBaseValuePanel valuePanelDeceleration;
        private CmmoBaseValuePanel valuePanelAcceleration;
        private CmmoBaseValuePanel valuePanelVelocity;
        private Zallevia.EditorSDK.Forms.Button buttonReset;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxBasicDataLimits;
        private CmmoBaseValuePanel valuePanelMaximumOffsetVelocity;
        private CmmoBaseValuePanel valuePanelSmoothingAcceleration;
        private CmmoBaseValuePanel valuePanelMaximumOffsetPosition;
        private CmmoBaseValuePanel valuePanelSmoothingDeceleration;
        private CmmoBaseValuePanel valuePanelMaximalDistance;
        private CmmoBaseValuePanel valuePanelMaximalForce;
        private Zallevia.EditorSDK.Forms.Label labelDataMode;
        private CmmoBaseValuePanel valuePanelTorqueFeedForward;
        /// <summary>
        /// Container passed to both group boxes' constructors and disposed in Dispose; it is null
        /// until InitializeComponent runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DefaultSettingsPage()
        {
            // Creates the controls only; the panels get their variables, units and keys later from
            // the Setup overrides.
            InitializeComponent();
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Holds one unit for each of the ten value panels; the reset button, label and
                // group boxes carry no data and are left out. A new list and adapter are built on
                // every read of this property.
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>
                {
                    new SynchronisationUnitCmmoBase(valuePanelVelocity),
                    new SynchronisationUnitCmmoBase(valuePanelAcceleration),
                    new SynchronisationUnitCmmoBase(valuePanelDeceleration),
                    new SynchronisationUnitCmmoBase(valuePanelTorqueFeedForward),
                    new SynchronisationUnitCmmoBase(valuePanelSmoothingAcceleration),
                    new SynchronisationUnitCmmoBase(valuePanelSmoothingDeceleration),
                    new SynchronisationUnitCmmoBase(valuePanelMaximalForce),
                    new SynchronisationUnitCmmoBase(valuePanelMaximalDistance),
                    new SynchronisationUnitCmmoBase(valuePanelMaximumOffsetPosition),
                    new SynchronisationUnitCmmoBase(valuePanelMaximumOffsetVelocity)
                };

                // The page's translation ID comes first, then exactly one upload command name and
                // one download command name.
                return new CommunicationAdapter(
                    Translations.ParameterPageDefaultSettings.ID,
                    new string[] { "UploadDefaultSettings" },
                    new string[] { "DownloadDefaultSettings" },
                    synchronisationUnits.ToArray());
            }
        }

        public override bool IsValid()
        {
            // True only if all three variables are valid; the two offset limits sit on RecordTable
            // itself rather than under Defaults.BasicData, so they are tested on their own next to
            // the BasicData check.
            return Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.GetVar().Valid &&
                Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetPosition.Valid &&
                Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetVelocity.Valid;
        }

        /// <summary>
        /// Connects the ValuePanels with their correct Variables.
        /// </summary>
        protected override void SetupDataBinding()
        {
            valuePanelVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity;
            valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration;
            valuePanelDeceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Deceleration;
            valuePanelTorqueFeedForward.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.TorqueFeedForward;
            valuePanelSmoothingAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.SmoothingAcceleration;
            valuePanelSmoothingDeceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.SmoothingDeceleration;
            valuePanelMaximalForce.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.MaximumForce;
            valuePanelMaximalDistance.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.MaximumDistance;
            // The two offset panels bind directly to RecordTable, matching the separate checks in
            // IsValid.
            valuePanelMaximumOffsetPosition.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetPosition;
            valuePanelMaximumOffsetVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetVelocity;
        }

        /// <summary>
        /// Setup unit types.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelVelocity.UnitType = "Velocity";
            valuePanelAcceleration.UnitType = "Acceleration";
            // Deceleration reuses the acceleration unit type, so both panels show the same unit;
            // likewise both smoothing panels share one type, and the distance and offset-position
            // panels share Position.
            valuePanelDeceleration.UnitType = "Acceleration";
            valuePanelTorqueFeedForward.UnitType = "TorqueFeedForward";
            valuePanelSmoothingAcceleration.UnitType = "Smoothing";
            valuePanelSmoothingDeceleration.UnitType = "Smoothing";
            valuePanelMaximalForce.UnitType = "Force";
            valuePanelMaximalDistance.UnitType = "Position";
            valuePanelMaximumOffsetPosition.UnitType = "Position";
            valuePanelMaximumOffsetVelocity.UnitType = "Velocity";
        }

        /// <summary>
        /// Setup translations (may be done through translation repository keys or full texts).
        /// </summary>
        protected override void SetupTranslations()
        {
            labelDataMode.TranslationKey = Translations.ParameterPageDefaultSettingsHint.ID;
            buttonReset.TranslationKey = Translations.ParameterPageDefaultSettingsReset.ID;
            groupBoxBasicData.TranslationKey = Translations.ParameterPageDefaultSettingsBasicData.ID;
            groupBoxBasicDataLimits.TranslationKey = Translations.ParameterPageDefaultSettingsBasicDataLimits.ID;
            valuePanelVelocity.LabelTranslationKey = Translations.ParameterPageDefaultSettingsVelocity.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageDefaultSettingsAcceleration.ID;
            valuePanelDeceleration.LabelTranslationKey = Translations.ParameterPageDefaultSettingsDeceleration.ID;
            valuePanelTorqueFeedForward.LabelTranslationKey = Translations.ParameterPageDefaultSettingsTorqueFeedForward.ID;
            valuePanelSmoothingAcceleration.LabelTranslationKey = Translations.ParameterPageDefaultSettingsSmoothingAcceleration.ID;
            valuePanelSmoothingDeceleration.LabelTranslationKey = Translations.ParameterPageDefaultSettingsSmoothingDeceleration.ID;
            valuePanelMaximalForce.LabelTranslationKey = Translations.ParameterPageDefaultSettingsMaximumForce.ID;
            valuePanelMaximalDistance.LabelTranslationKey = Translations.ParameterPageDefaultSettingsMaximumDistance.ID;
            valuePanelMaximumOffsetPosition.LabelTranslationKey = Translations.ParameterPageDefaultSettingsMaximumOffsetPosition.ID;
            valuePanelMaximumOffsetVelocity.LabelTranslationKey = Translations.ParameterPageDefaultSettingsMaximumOffsetVelocity.ID;
        }

        /// <summary>
        /// Setup help file and bookmarks.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "DefaultSettingsPage";
            valuePanelAcceleration.Bookmark = "Acceleration";
            valuePanelDeceleration.Bookmark = "Deceleration";
            valuePanelMaximalDistance.Bookmark = "MaximalDistance";
            valuePanelMaximalForce.Bookmark = "MaximalForce";
            valuePanelSmoothingAcceleration.Bookmark = "SmoothingAcceleration";
            valuePanelSmoothingDeceleration.Bookmark = "SmoothingDeceleration";
            valuePanelVelocity.Bookmark = "Velocity";
            valuePanelMaximumOffsetPosition.Bookmark = "MaximumOffsetPosition";
            valuePanelMaximumOffsetVelocity.Bookmark = "MaximumOffsetVelocity";
            valuePanelTorqueFeedForward.Bookmark = "TorqueFeedForward";

            // The button's bookmark is set through its own HelpInfo, while the panels use their
            // Bookmark property.
            buttonReset.HelpInfo.Bookmark = "buttonReset";
        }

        /// <summary>
        /// Initialization of subpage on page event activation.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // The handlers added here must be removed in CleanupSP, or they keep firing after the
            // page is deactivated.
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged += AsymmetricRampGenerator_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += ControlProfile_ValueChanged;
            // Sets the panel states from the current values at once, since the handlers run only
            // on later changes.
            UpdateControls();
        }

        /// <summary>
        /// Clean up of subpage on page event deactivation
        /// </summary>
        protected override void CleanupSP()
        {
            // Mirrors InitSP: an event keeps every handler added to it, so without these lines
            // UpdateControls would still run while the page is inactive, and would run twice per
            // change after the next activation.
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged -= AsymmetricRampGenerator_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= ControlProfile_ValueChanged;
            base.CleanupSP();
        }

        /// <summary>
        /// Resets all Record Table Defaults.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Argument.</param>
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            // Only sends the reset command; this method does not read or refresh any panel itself.
            ServiceProvider.SendCommand("ResetRecordTableDefaults", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Both handlers ignore their arguments and recompute all dependent panel states through
        /// UpdateControls.
        /// </summary>
        private void AsymmetricRampGenerator_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void ControlProfile_ValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateControls();
        }

        /// <summary>
        /// Sets all four dependent panels from the current values each time, so repeated or
        /// out-of-order calls give the same result.
        /// </summary>
        private void UpdateControls()
        {
            // If the 'AsymmetricRampGenerator' is enabled we have to set the additional 'Deceleration' value.
            bool asymmetricRampGeneratorActive = Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value;
            // Example: with AsymmetricRampGenerator false, both the deceleration panel and the
            // smoothing-deceleration panel are deactivated; when it is true, both are enabled
            // again.
            valuePanelDeceleration.Deactivated = asymmetricRampGeneratorActive == false;
            valuePanelSmoothingDeceleration.Deactivated = asymmetricRampGeneratorActive == false;

            // The Valve in general do not support the Maximum offset parameters
            bool isValve = (Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum.ValveType);
            // This check is independent of the ramp check: with the ValveType profile both offset
            // panels are deactivated whatever the ramp setting, and with any other profile they
            // are enabled.
            valuePanelMaximumOffsetPosition.Deactivated = isValve;
            valuePanelMaximumOffsetVelocity.Deactivated = isValve;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true; base.Dispose runs in both
            // cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control with layout suspended until the end. Variable links
        /// and translation keys are left null here and are set later by the Setup overrides. Inside
        /// each group box the panels are placed 30 pixels apart (y = 19, 49, 79 and so on). The
        /// closing SetChildIndex calls move each control to index 0 in turn, so labelDataMode ends
        /// up first in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxBasicData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelDeceleration = new CmmoBaseValuePanel();
            this.valuePanelAcceleration = new CmmoBaseValuePanel();
            this.valuePanelVelocity = new CmmoBaseValuePanel();
            this.buttonReset = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxBasicDataLimits = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelMaximumOffsetVelocity = new CmmoBaseValuePanel();
            this.valuePanelSmoothingAcceleration = new CmmoBaseValuePanel();
            this.valuePanelMaximumOffsetPosition = new CmmoBaseValuePanel();
            this.valuePanelSmoothingDeceleration = new CmmoBaseValuePanel();
            this.valuePanelMaximalDistance = new CmmoBaseValuePanel();
            this.valuePanelMaximalForce = new CmmoBaseValuePanel();
            this.labelDataMode = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelTorqueFeedForward = new CmmoBaseValuePanel();
            this.groupBoxBasicData.SuspendLayout();
            this.groupBoxBasicDataLimits.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBasicData
            // 
            this.groupBoxBasicData.ComponentsEnabled = true;
            this.groupBoxBasicData.Controls.Add(this.valuePanelTorqueFeedForward);
            this.groupBoxBasicData.Controls.Add(this.valuePanelDeceleration);
            this.groupBoxBasicData.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxBasicData.Controls.Add(this.valuePanelVelocity);
            this.groupBoxBasicData.Location = new System.Drawing.Point(10, 96);
            this.groupBoxBasicData.Name = "groupBoxBasicData";
            this.groupBoxBasicData.Size = new System.Drawing.Size(336, 141);
            this.groupBoxBasicData.TabIndex = 15;
            this.groupBoxBasicData.TabStop = false;
            this.groupBoxBasicData.Text = "Basisdaten";
            this.groupBoxBasicData.TranslationKey = null;
            // 
            // valuePanelDeceleration
            // 
            this.valuePanelDeceleration.Command = null;
            this.valuePanelDeceleration.LabelText = "Verzögerung:";
            this.valuePanelDeceleration.LabelWidth = 184F;
            this.valuePanelDeceleration.LinkedVar = null;
            this.valuePanelDeceleration.Location = new System.Drawing.Point(6, 79);
            this.valuePanelDeceleration.Name = "valuePanelDeceleration";
            this.valuePanelDeceleration.Size = new System.Drawing.Size(304, 24);
            this.valuePanelDeceleration.TabIndex = 4;
            this.valuePanelDeceleration.UnitText = "";
            this.valuePanelDeceleration.UnitWidth = 56F;
            this.valuePanelDeceleration.ValueText = "";
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelAcceleration.LabelWidth = 184F;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(6, 49);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(304, 24);
            this.valuePanelAcceleration.TabIndex = 3;
            this.valuePanelAcceleration.UnitText = "";
            this.valuePanelAcceleration.UnitWidth = 56F;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "Geschwindigkeit:";
            this.valuePanelVelocity.LabelWidth = 184F;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(6, 19);
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(304, 24);
            this.valuePanelVelocity.TabIndex = 2;
            this.valuePanelVelocity.UnitText = "";
            this.valuePanelVelocity.UnitWidth = 56F;
            this.valuePanelVelocity.ValueText = "";
            // 
            // buttonReset
            // 
            this.buttonReset.Command = null;
            this.buttonReset.Location = new System.Drawing.Point(159, 451);
            this.buttonReset.MouseDownCommand = null;
            this.buttonReset.MouseUpCommand = null;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(187, 23);
            this.buttonReset.TabIndex = 16;
            this.buttonReset.Text = "Zurücksetzen";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new EventHandler(this.ButtonReset_Click);
            // 
            // groupBoxBasicDataLimits
            // 
            this.groupBoxBasicDataLimits.ComponentsEnabled = true;
            this.groupBoxBasicDataLimits.Controls.Add(this.valuePanelMaximumOffsetVelocity);
            this.groupBoxBasicDataLimits.Controls.Add(this.valuePanelSmoothingAcceleration);
            this.groupBoxBasicDataLimits.Controls.Add(this.valuePanelMaximumOffsetPosition);
            this.groupBoxBasicDataLimits.Controls.Add(this.valuePanelSmoothingDeceleration);
            this.groupBoxBasicDataLimits.Controls.Add(this.valuePanelMaximalDistance);
            this.groupBoxBasicDataLimits.Controls.Add(this.valuePanelMaximalForce);
            this.groupBoxBasicDataLimits.Location = new System.Drawing.Point(10, 243);
            this.groupBoxBasicDataLimits.Name = "groupBoxBasicDataLimits";
            this.groupBoxBasicDataLimits.Size = new System.Drawing.Size(336, 202);
            this.groupBoxBasicDataLimits.TabIndex = 16;
            this.groupBoxBasicDataLimits.TabStop = false;
            this.groupBoxBasicDataLimits.Text = "Begrenzungen";
            this.groupBoxBasicDataLimits.TranslationKey = null;
            // 
            // valuePanelMaximumOffsetVelocity
            // 
            this.valuePanelMaximumOffsetVelocity.Command = null;
            this.valuePanelMaximumOffsetVelocity.LabelText = "Max. Regelabw. Geschw.:";
            this.valuePanelMaximumOffsetVelocity.LabelWidth = 184F;
            this.valuePanelMaximumOffsetVelocity.LinkedVar = null;
            this.valuePanelMaximumOffsetVelocity.Location = new System.Drawing.Point(6, 169);
            this.valuePanelMaximumOffsetVelocity.Name = "valuePanelMaximumOffsetVelocity";
            this.valuePanelMaximumOffsetVelocity.Size = new System.Drawing.Size(304, 24);
            this.valuePanelMaximumOffsetVelocity.TabIndex = 10;
            this.valuePanelMaximumOffsetVelocity.UnitText = "";
            this.valuePanelMaximumOffsetVelocity.UnitWidth = 56F;
            this.valuePanelMaximumOffsetVelocity.ValueText = "";
            // 
            // valuePanelSmoothingAcceleration
            // 
            this.valuePanelSmoothingAcceleration.Command = null;
            this.valuePanelSmoothingAcceleration.LabelText = "Ruckbegrenzung Beschl.:";
            this.valuePanelSmoothingAcceleration.LabelWidth = 184F;
            this.valuePanelSmoothingAcceleration.LinkedVar = null;
            this.valuePanelSmoothingAcceleration.Location = new System.Drawing.Point(6, 19);
            this.valuePanelSmoothingAcceleration.Name = "valuePanelSmoothingAcceleration";
            this.valuePanelSmoothingAcceleration.Size = new System.Drawing.Size(304, 24);
            this.valuePanelSmoothingAcceleration.TabIndex = 5;
            this.valuePanelSmoothingAcceleration.UnitText = "";
            this.valuePanelSmoothingAcceleration.UnitWidth = 56F;
            this.valuePanelSmoothingAcceleration.ValueText = "";
            // 
            // valuePanelMaximumOffsetPosition
            // 
            this.valuePanelMaximumOffsetPosition.Command = null;
            this.valuePanelMaximumOffsetPosition.LabelText = "Max. Regelabw. Position:";
            this.valuePanelMaximumOffsetPosition.LabelWidth = 184F;
            this.valuePanelMaximumOffsetPosition.LinkedVar = null;
            this.valuePanelMaximumOffsetPosition.Location = new System.Drawing.Point(6, 139);
            this.valuePanelMaximumOffsetPosition.Name = "valuePanelMaximumOffsetPosition";
            this.valuePanelMaximumOffsetPosition.Size = new System.Drawing.Size(304, 24);
            this.valuePanelMaximumOffsetPosition.TabIndex = 9;
            this.valuePanelMaximumOffsetPosition.UnitText = "";
            this.valuePanelMaximumOffsetPosition.UnitWidth = 56F;
            this.valuePanelMaximumOffsetPosition.ValueText = "";
            // 
            // valuePanelSmoothingDeceleration
            // 
            this.valuePanelSmoothingDeceleration.Command = null;
            this.valuePanelSmoothingDeceleration.LabelText = "Ruckbegrenzung Verz.:";
            this.valuePanelSmoothingDeceleration.LabelWidth = 184F;
            this.valuePanelSmoothingDeceleration.LinkedVar = null;
            this.valuePanelSmoothingDeceleration.Location = new System.Drawing.Point(6, 49);
            this.valuePanelSmoothingDeceleration.Name = "valuePanelSmoothingDeceleration";
            this.valuePanelSmoothingDeceleration.Size = new System.Drawing.Size(304, 24);
            this.valuePanelSmoothingDeceleration.TabIndex = 6;
            this.valuePanelSmoothingDeceleration.UnitText = "";
            this.valuePanelSmoothingDeceleration.UnitWidth = 56F;
            this.valuePanelSmoothingDeceleration.ValueText = "";
            // 
            // valuePanelMaximalDistance
            // 
            this.valuePanelMaximalDistance.Command = null;
            this.valuePanelMaximalDistance.LabelText = "Maximaler Weg:";
            this.valuePanelMaximalDistance.LabelWidth = 184F;
            this.valuePanelMaximalDistance.LinkedVar = null;
            this.valuePanelMaximalDistance.Location = new System.Drawing.Point(6, 109);
            this.valuePanelMaximalDistance.Name = "valuePanelMaximalDistance";
            this.valuePanelMaximalDistance.Size = new System.Drawing.Size(304, 24);
            this.valuePanelMaximalDistance.TabIndex = 8;
            this.valuePanelMaximalDistance.UnitText = "";
            this.valuePanelMaximalDistance.UnitWidth = 56F;
            this.valuePanelMaximalDistance.ValueText = "";
            // 
            // valuePanelMaximalForce
            // 
            this.valuePanelMaximalForce.Command = null;
            this.valuePanelMaximalForce.LabelText = "Maximale Kraft:";
            this.valuePanelMaximalForce.LabelWidth = 184F;
            this.valuePanelMaximalForce.LinkedVar = null;
            this.valuePanelMaximalForce.Location = new System.Drawing.Point(6, 79);
            this.valuePanelMaximalForce.Name = "valuePanelMaximalForce";
            this.valuePanelMaximalForce.Size = new System.Drawing.Size(304, 24);
            this.valuePanelMaximalForce.TabIndex = 7;
            this.valuePanelMaximalForce.UnitText = "";
            this.valuePanelMaximalForce.UnitWidth = 56F;
            this.valuePanelMaximalForce.ValueText = "";
            // 
            // labelDataMode
            // 
            this.labelDataMode.DisplayFormat.ReadOnly = false;
            this.labelDataMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataMode.ForeColor = System.Drawing.Color.FromArgb(0, 145, 220);
            this.labelDataMode.Location = new System.Drawing.Point(10, 63);
            this.labelDataMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.labelDataMode.Name = "labelDataMode";
            this.labelDataMode.Size = new System.Drawing.Size(336, 20);
            this.labelDataMode.TabIndex = 17;
            this.labelDataMode.Text = "Standardwerte für Satztabelle";
            this.labelDataMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDataMode.TextVarLink = null;
            // 
            // valuePanelTorqueFeedForward
            // 
            this.valuePanelTorqueFeedForward.Command = null;
            this.valuePanelTorqueFeedForward.LabelText = "Momentenvorsteuerung:";
            this.valuePanelTorqueFeedForward.LabelWidth = 184F;
            this.valuePanelTorqueFeedForward.LinkedVar = null;
            this.valuePanelTorqueFeedForward.Location = new System.Drawing.Point(6, 109);
            this.valuePanelTorqueFeedForward.Name = "valuePanelTorqueFeedForward";
            this.valuePanelTorqueFeedForward.Size = new System.Drawing.Size(304, 24);
            this.valuePanelTorqueFeedForward.TabIndex = 5;
            this.valuePanelTorqueFeedForward.UnitText = "";
            this.valuePanelTorqueFeedForward.UnitWidth = 56F;
            this.valuePanelTorqueFeedForward.ValueText = "";
            // 
            // DefaultSettingsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelDataMode);
            this.Controls.Add(this.groupBoxBasicDataLimits);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.groupBoxBasicData);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DefaultSettingsPage";
            this.Size = new System.Drawing.Size(1500, 598);
            this.Controls.SetChildIndex(this.groupBoxBasicData, 0);
            this.Controls.SetChildIndex(this.buttonReset, 0);
            this.Controls.SetChildIndex(this.groupBoxBasicDataLimits, 0);
            this.Controls.SetChildIndex(this.labelDataMode, 0);
            this.groupBoxBasicData.ResumeLayout(false);
            this.groupBoxBasicDataLimits.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
