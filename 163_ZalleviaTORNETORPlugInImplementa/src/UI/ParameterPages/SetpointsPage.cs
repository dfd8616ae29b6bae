/*
 * Builds a parameter page for four setpoint values: velocity, acceleration, quick stop
 * deceleration and direct mode acceleration. InitializeComponent creates the four value panels in
 * three group boxes and adds a configuration info panel docked at the top. The setup overrides
 * then give each panel its parameter variable, unit type, translation key and help bookmark.
 * CommunicationAdapter wraps the same four panels for the upload and download commands, and
 * IsValid reads the validity of the setpoints parameter branch. A panel added to the page needs an
 * entry in each of these methods.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// This is the page to configure basic setpoints
    /// </summary>
    public class SetpointsPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SetpointsPage()
        {
            // InitializeComponent creates every panel and group box. The setup methods and
            // CommunicationAdapter dereference those fields, so they stay null until it has run.
            InitializeComponent();
            // register help
            HelpInfo.HelpFile = "BasicSetpoints";
        }

        /// <summary>
        /// Setup the data bindings
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Velocity and acceleration both come from the CommonRestrictions branch. The direct
            // mode acceleration is a separate variable under DirectMode and is bound on its own
            // below.
            valuePanelVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity;
            valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration;

            valuePanelQuickStop.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.StopDecelerations.QuickStop;

            valuePanelDirectModeAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Setpoints.DirectMode.Acceleration;
        }

        /// <summary>
        /// This method set the UnitType to the LimitedValueTextBoxes
        /// </summary>
        protected override void SetupUnitTypes()
        {
            // The quick stop deceleration uses the "Acceleration" unit type as well, so it is
            // shown in the same units as the two accelerations.
            valuePanelVelocity.UnitType = "Velocity";
            valuePanelAcceleration.UnitType = "Acceleration";
            valuePanelQuickStop.UnitType = "Acceleration";
            valuePanelDirectModeAcceleration.UnitType = "Acceleration";
        }

        /// <summary>
        /// Setup the user page
        /// </summary>
        protected override void SetupTranslations()
        {
            // The designer leaves every TranslationKey null and sets German text. The page gets
            // its localized group and label texts from the keys assigned here.
            groupBoxCommonRestrictions.TranslationKey = Translations.ParameterPageAxisLimitsCommonRestrictions.ID;
            valuePanelVelocity.LabelTranslationKey = Translations.ParameterPageAxisLimitsVelocity.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageAxisLimitsAcceleration.ID;

            groupBoxStopDecelerations.TranslationKey = Translations.ParameterPageSetpointDataStopDecelerations.ID;
            valuePanelQuickStop.LabelTranslationKey = Translations.ParameterPageSetpointDataQuickStop.ID;

            groupBoxDirectMode.TranslationKey = Translations.ParameterPageSetpointDataDirectMode.ID;
            valuePanelDirectModeAcceleration.LabelTranslationKey = Translations.ParameterPageSetpointDataDirectModeAcceleration.ID;
        }

        /// <summary>
        /// Setup the user help
        /// </summary>
        protected override void SetupHelp()
        {
            // These bookmarks point into the "BasicSetpoints" help file that the constructor
            // registers.
            valuePanelVelocity.Bookmark = "Velocity";
            valuePanelAcceleration.Bookmark = "Acceleration";
            valuePanelQuickStop.Bookmark = "QuickStop";
            valuePanelDirectModeAcceleration.Bookmark = "DirectMode_Acceleration";
        }

        /// <summary>
        /// Communication adapter for transferring data
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list and new synchronisation units are built on every get, so each access
                // returns a fresh adapter. A panel bound in SetupDataBinding but left out here is
                // not transferred.
                List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>();
                syncUnits.Add(new SynchronisationUnitCmmoBase(valuePanelVelocity));
                syncUnits.Add(new SynchronisationUnitCmmoBase(valuePanelAcceleration));
                syncUnits.Add(new SynchronisationUnitCmmoBase(valuePanelQuickStop));
                syncUnits.Add(new SynchronisationUnitCmmoBase(valuePanelDirectModeAcceleration));

                // The arguments are the page title key, the upload command names and the download
                // command names, followed by the units to synchronise.
                return new CommunicationAdapter(
                    Translations.ParameterPageSetpointData.ID,
                    new[] { "UploadSetpoints" },
                    new[] { "DownloadSetpoints" },
                    syncUnits.ToArray()
                );
            }
        }

        /// <summary>
        /// Check if the current user input is valid
        /// </summary>
        /// <returns>true if the user input is valid</returns>
        public override bool IsValid()
        {
            // Validity comes from the variable of the whole Setpoints branch, not from the text in
            // the four panels.
            bool valid = Params.CmmoBase.Data.Axis.Setpoints.GetVar().Valid;
            return valid;
        }

        #region dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer.
            // The null check covers the case where InitializeComponent never assigned it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        // ReSharper disable RedundantNameQualifier

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxStopDecelerations = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelQuickStop = new CmmoBaseValuePanel();
            this.valuePanelDirectModeAcceleration = new CmmoBaseValuePanel();
            this.newConfigurationInfoPanel1 = new CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.groupBoxDirectMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxCommonRestrictions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelAcceleration = new CmmoBaseValuePanel();
            this.valuePanelVelocity = new CmmoBaseValuePanel();
            this.groupBoxStopDecelerations.SuspendLayout();
            this.groupBoxDirectMode.SuspendLayout();
            this.groupBoxCommonRestrictions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStopDecelerations
            // 
            this.groupBoxStopDecelerations.ComponentsEnabled = true;
            this.groupBoxStopDecelerations.Controls.Add(this.valuePanelQuickStop);
            this.groupBoxStopDecelerations.Location = new System.Drawing.Point(12, 145);
            this.groupBoxStopDecelerations.Name = "groupBoxStopDecelerations";
            this.groupBoxStopDecelerations.Size = new System.Drawing.Size(400, 48);
            this.groupBoxStopDecelerations.TabIndex = 2;
            this.groupBoxStopDecelerations.TabStop = false;
            this.groupBoxStopDecelerations.Text = "Stopverzögerungen";
            this.groupBoxStopDecelerations.TranslationKey = null;
            // 
            // valuePanelQuickStop
            // 
            this.valuePanelQuickStop.Command = null;
            this.valuePanelQuickStop.LabelText = "Quick Stop Verzögerung:";
            this.valuePanelQuickStop.LabelWidth = 144f;
            this.valuePanelQuickStop.LinkedVar = null;
            this.valuePanelQuickStop.Location = new System.Drawing.Point(6, 19);
            this.valuePanelQuickStop.Name = "valuePanelQuickStop";
            this.valuePanelQuickStop.Size = new System.Drawing.Size(264, 24);
            this.valuePanelQuickStop.TabIndex = 1;
            this.valuePanelQuickStop.UnitText = "";
            this.valuePanelQuickStop.UnitWidth = 56F;
            this.valuePanelQuickStop.ValueText = "";
            // 
            // valuePanelDirectModeAcceleration
            // 
            this.valuePanelDirectModeAcceleration.Command = null;
            this.valuePanelDirectModeAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelDirectModeAcceleration.LabelWidth = 144f;
            this.valuePanelDirectModeAcceleration.LinkedVar = null;
            this.valuePanelDirectModeAcceleration.Location = new System.Drawing.Point(6, 19);
            this.valuePanelDirectModeAcceleration.Name = "valuePanelDirectModeAcceleration";
            this.valuePanelDirectModeAcceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelDirectModeAcceleration.TabIndex = 1;
            this.valuePanelDirectModeAcceleration.UnitText = "";
            this.valuePanelDirectModeAcceleration.UnitWidth = 56F;
            this.valuePanelDirectModeAcceleration.ValueText = "";
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.HideLinkLabelConfigure = false;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1546, 52);
            this.newConfigurationInfoPanel1.TabIndex = 11;
            // 
            // groupBoxDirectMode
            // 
            this.groupBoxDirectMode.ComponentsEnabled = true;
            this.groupBoxDirectMode.Controls.Add(this.valuePanelDirectModeAcceleration);
            this.groupBoxDirectMode.Location = new System.Drawing.Point(12, 199);
            this.groupBoxDirectMode.Name = "groupBoxDirectMode";
            this.groupBoxDirectMode.Size = new System.Drawing.Size(400, 50);
            this.groupBoxDirectMode.TabIndex = 12;
            this.groupBoxDirectMode.TabStop = false;
            this.groupBoxDirectMode.Text = "Direktbetrieb";
            this.groupBoxDirectMode.TranslationKey = null;
            // 
            // groupBoxCommonRestrictions
            // 
            this.groupBoxCommonRestrictions.ComponentsEnabled = true;
            this.groupBoxCommonRestrictions.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxCommonRestrictions.Controls.Add(this.valuePanelVelocity);
            this.groupBoxCommonRestrictions.Location = new System.Drawing.Point(12, 60);
            this.groupBoxCommonRestrictions.Name = "groupBoxCommonRestrictions";
            this.groupBoxCommonRestrictions.Size = new System.Drawing.Size(400, 80);
            this.groupBoxCommonRestrictions.TabIndex = 13;
            this.groupBoxCommonRestrictions.TabStop = false;
            this.groupBoxCommonRestrictions.Text = "Allgemeine Einschränkungen";
            this.groupBoxCommonRestrictions.TranslationKey = null;
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelAcceleration.LabelWidth = 144f;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(6, 49);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelAcceleration.TabIndex = 2;
            this.valuePanelAcceleration.UnitText = "";
            this.valuePanelAcceleration.UnitWidth = 56F;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "Geschwindigkeit:";
            this.valuePanelVelocity.LabelWidth = 144f;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(6, 19);
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(264, 24);
            this.valuePanelVelocity.TabIndex = 1;
            this.valuePanelVelocity.UnitText = "";
            this.valuePanelVelocity.UnitWidth = 56F;
            this.valuePanelVelocity.ValueText = "";
            // 
            // SetpointsPage
            // 
            this.Controls.Add(this.groupBoxCommonRestrictions);
            this.Controls.Add(this.groupBoxDirectMode);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.groupBoxStopDecelerations);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "SetpointsPage";
            this.Size = new System.Drawing.Size(1546, 482);
            this.groupBoxStopDecelerations.ResumeLayout(false);
            this.groupBoxDirectMode.ResumeLayout(false);
            this.groupBoxCommonRestrictions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        // ReSharper restore RedundantNameQualifier

        /// <summary>
        /// Container for subcomponents
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Groupbox for stop decelerations
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxStopDecelerations;
        /// <summary>
        /// Value panel for quick stop
        /// </summary>
        private CmmoBaseValuePanel valuePanelQuickStop;
        private CmmoBase.UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;
        private CmmoBaseValuePanel valuePanelDirectModeAcceleration;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDirectMode;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCommonRestrictions;
        private CmmoBaseValuePanel valuePanelAcceleration;
        private CmmoBaseValuePanel valuePanelVelocity;
    }
}
