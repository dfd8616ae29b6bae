/*
 * Shows and edits the set-message comparator limits of the direct-mode record: minimum, maximum
 * and window time for position, velocity and force, and minimum and maximum for time, in eleven
 * value panels. SetupDataBinding ties each panel to its parameter, while SetupUnitTypes,
 * SetupTranslations and SetupHelp set units, label keys and help bookmarks for the same panels.
 * The CommunicationAdapter property wraps those panels in synchronisation units for the upload and
 * download commands. InitSP subscribes to four used-function flags and CleanupSP removes those
 * subscriptions; every flag change, and every selection of the page, runs
 * UpdateComparatorControls, which deactivates the panels of each comparator whose flag is off.
 */
#region

using System.Collections.Generic;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using CommunicationAdapter = Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter;
using SynchronisationUnit = Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit;
using Label = Zallevia.EditorSDK.Forms.Label;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.DirectMode
{
    /// <summary>
    /// Parameter page laid out as a grid: one row per quantity (position, velocity, time, force)
    /// and columns for minimum, maximum and window time, with the time row having no window-time
    /// panel.
    /// </summary>
    public class DirectModeComparatorPage : CmmoBaseMainPage
    {
        #region Controls

        /// <summary>
        /// Group box that holds all eleven value panels and the four column/row header labels, so
        /// they are laid out and enabled together.
        /// </summary>
        private GroupBox groupBoxSetMessages;
        private CmmoBaseValuePanel valuePanelForceMaximum;
        private CmmoBaseValuePanel valuePanelTimeMaximum;
        private CmmoBaseValuePanel valuePanelVelocityMaximum;
        private CmmoBaseValuePanel valuePanelPositionMaximum;
        private CmmoBaseValuePanel valuePanelForceMinimum;
        private CmmoBaseValuePanel valuePanelTimeMinimum;
        private CmmoBaseValuePanel valuePanelVelocityMinimum;
        private CmmoBaseValuePanel valuePanelPositionMinimum;
        private CmmoBaseValuePanel valuePanelForceWindowTime;
        private CmmoBaseValuePanel valuePanelVelocityWindowTime;
        private CmmoBaseValuePanel valuePanelPositionWindowTime;
        private Label labelWindowTime;
        private Label labelMaximum;
        private Label labelMinimum;
        private Label labelComparators;
        /// <summary>
        /// Designer container holding the group box; Dispose releases it when the page is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Only builds the controls; the parameter links, units, translations and help are assigned
        /// later by the overridden Setup methods, not here.
        /// </summary>
        public DirectModeComparatorPage()
        {
            InitializeComponent();
        }

        #region Plugin

        /// <summary>
        /// A new adapter and new synchronisation units are built on every read of this property,
        /// one unit per value panel, so the set of panels exchanged with the drive is exactly this
        /// list of eleven. Adding a panel to the page without adding it here leaves it out of
        /// upload and download. The list order groups the panels by quantity: position, velocity,
        /// force, then time.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> listSynchronisationUnit = new List<SynchronisationUnit>()
                                                                    {
                                                                        new SynchronisationUnitCmmoBase(valuePanelPositionMinimum),
                                                                        new SynchronisationUnitCmmoBase(valuePanelPositionMaximum),
                                                                        new SynchronisationUnitCmmoBase(valuePanelPositionWindowTime),
                                                                        new SynchronisationUnitCmmoBase(valuePanelVelocityMinimum),
                                                                        new SynchronisationUnitCmmoBase(valuePanelVelocityMaximum),
                                                                        new SynchronisationUnitCmmoBase(valuePanelVelocityWindowTime),
                                                                        new SynchronisationUnitCmmoBase(valuePanelForceMinimum),
                                                                        new SynchronisationUnitCmmoBase(valuePanelForceMaximum),
                                                                        new SynchronisationUnitCmmoBase(valuePanelForceWindowTime),
                                                                        new SynchronisationUnitCmmoBase(valuePanelTimeMinimum),
                                                                        new SynchronisationUnitCmmoBase(valuePanelTimeMaximum)
                                                                    };

                // The adapter is keyed by the direct-mode page translation ID and names one upload
                // and one download command for the comparator data.
                return new CommunicationAdapter(Translations.ParameterPageDirectMode.ID,
                                                new[] {"UploadDirectModeComparator"},
                                                new[] {"DownloadDirectModeComparator"},
                                                listSynchronisationUnit.ToArray()
                    );
            }
        }

        /// <summary>
        /// Validity comes from the whole SetMessages record's variable, not from the individual
        /// panels, so one invalid comparator value makes the page invalid.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.GetVar().Valid;
        }

        /// <summary>
        /// The base selection handling runs first, then the panels' deactivated state is recomputed
        /// from the current used-function flags.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            UpdateComparatorControls();
        }

        #endregion

        #region SP

        /// <summary>
        /// The time comparator links only Minimum and Maximum; there is no time window-time
        /// parameter, matching the missing panel in the time row.
        /// </summary>
        protected override void SetupDataBinding()
        {
            valuePanelPositionMinimum.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Position.Minimum;
            valuePanelPositionMaximum.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Position.Maximum;
            valuePanelPositionWindowTime.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Position.WindowTime;

            valuePanelVelocityMinimum.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Velocity.Minimum;
            valuePanelVelocityMaximum.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Velocity.Maximum;
            valuePanelVelocityWindowTime.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Velocity.WindowTime;

            valuePanelTimeMinimum.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Time.Minimum;
            valuePanelTimeMaximum.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Time.Maximum;

            valuePanelForceMinimum.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Force.Minimum;
            valuePanelForceMaximum.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Force.Maximum;
            valuePanelForceWindowTime.LimitedValueVarLink = Params.CmmoBase.Data.Controller.DirectMode.Record.SetMessages.Force.WindowTime;
        }

        /// <summary>
        /// Every window-time panel uses the "Time" unit type, whatever quantity its row compares;
        /// for example, valuePanelForceWindowTime shows a time unit, not a force unit.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelPositionMinimum.UnitType = "Position";
            valuePanelPositionMaximum.UnitType = "Position";
            valuePanelPositionWindowTime.UnitType = "Time";

            valuePanelVelocityMinimum.UnitType = "Velocity";
            valuePanelVelocityMaximum.UnitType = "Velocity";
            valuePanelVelocityWindowTime.UnitType = "Time";

            valuePanelTimeMinimum.UnitType = "Time";
            valuePanelTimeMaximum.UnitType = "Time";

            valuePanelForceMinimum.UnitType = "Force";
            valuePanelForceMaximum.UnitType = "Force";
            valuePanelForceWindowTime.UnitType = "Time";
        }

        /// <summary>
        /// Minimum and maximum panels of a row get the same label key, but the maximum and
        /// window-time panels are laid out with a label width of zero, so the minimum panel's label
        /// acts as the row heading.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxSetMessages.TranslationKey = Translations.ParameterPageDirectModeSetMessages.ID;

            labelComparators.TranslationKey = Translations.ParameterPageDirectModeSetMessagesComparators.ID;
            labelMinimum.TranslationKey = Translations.ParameterPageDirectModeSetMessagesMinimum.ID;
            labelMaximum.TranslationKey = Translations.ParameterPageDirectModeSetMessagesMaximum.ID;

            valuePanelPositionMinimum.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesPosition.ID;
            valuePanelPositionMaximum.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesPosition.ID;

            valuePanelVelocityMinimum.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesVelocity.ID;
            valuePanelVelocityMaximum.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesVelocity.ID;

            valuePanelTimeMinimum.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesTime.ID;
            valuePanelTimeMaximum.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesTime.ID;

            valuePanelForceMinimum.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesForce.ID;
            valuePanelForceMaximum.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesForce.ID;

            labelWindowTime.TranslationKey = Translations.ParameterPageDirectModeSetMessagesWindowTime.ID;
            valuePanelPositionWindowTime.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesWindowTime.ID;
            valuePanelVelocityWindowTime.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesWindowTime.ID;
            valuePanelForceWindowTime.LabelTranslationKey = Translations.ParameterPageDirectModeSetMessagesWindowTime.ID;
        }

        /// <summary>
        /// The help file applies to the whole page; each panel gets its own bookmark inside it,
        /// named after quantity and column.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "DirectModeComparator";

            valuePanelPositionMinimum.Bookmark = "PositionComparatorMinimum";
            valuePanelPositionMaximum.Bookmark = "PositionComparatorMaximum";
            valuePanelPositionWindowTime.Bookmark = "PositionComparatorWindowTime";

            valuePanelVelocityMinimum.Bookmark = "VelocityComparatorMinimum";
            valuePanelVelocityMaximum.Bookmark = "VelocityComparatorMaximum";
            valuePanelVelocityWindowTime.Bookmark = "VelocityComparatorWindowTime";

            valuePanelTimeMinimum.Bookmark = "TimeComparatorMinimum";
            valuePanelTimeMaximum.Bookmark = "TimeComparatorMaximum";

            valuePanelForceMinimum.Bookmark = "ForceComparatorMinimum";
            valuePanelForceMaximum.Bookmark = "ForceComparatorMaximum";
            valuePanelForceWindowTime.Bookmark = "ForceComparatorWindowTime";
        }

        /// <summary>
        /// Subscriptions are added after the base initialisation, and the immediate
        /// UpdateComparatorControls call brings the panels in line with the flags' current values
        /// instead of waiting for the first change event.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Link comparators valid values
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged += Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged += Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged += Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged += Comparators_ValueChanged;

            UpdateComparatorControls();
        }

        /// <summary>
        /// Handlers are removed before the base cleanup, the reverse of InitSP; leaving them
        /// attached would keep this page receiving flag changes after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged -= Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged -= Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged -= Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged -= Comparators_ValueChanged;

            base.CleanupSP();
        }

        #endregion

        #region Functions

        /// <summary>
        /// One handler serves all four flags; the sender is ignored and every panel is recomputed,
        /// so no per-flag tracking is needed.
        /// </summary>
        void Comparators_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateComparatorControls();
        }

        /// <summary>
        /// Sets each panel's Deactivated state to the inverse of its comparator's used-function
        /// flag; for example, with PositionComparator false and the others true, only the three
        /// position panels are deactivated.
        /// </summary>
        private void UpdateComparatorControls()
        {
            // Without a service provider the parameter flags are not read and the panels keep
            // their current state; this guard matters because OnSelection can call this method
            // independently of InitSP.
            if (ServiceProvider == null) return;

            var positionUsed = Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value;
            var velocityUsed = Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value;
            var forceUsed = Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value;
            var timeUsed = Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value;

            // The three position panels, minimum, maximum and window time, always share one state,
            // so a position comparator is switched on or off as a whole.
            valuePanelPositionMinimum.Deactivated = !positionUsed;
            valuePanelPositionMaximum.Deactivated = !positionUsed;
            valuePanelPositionWindowTime.Deactivated = !positionUsed;

            valuePanelVelocityMinimum.Deactivated = !velocityUsed;
            valuePanelVelocityMaximum.Deactivated = !velocityUsed;
            valuePanelVelocityWindowTime.Deactivated = !velocityUsed;

            valuePanelForceMinimum.Deactivated = !forceUsed;
            valuePanelForceMaximum.Deactivated = !forceUsed;
            valuePanelForceWindowTime.Deactivated = !forceUsed;

            // The time row has only two panels, so the time flag governs just minimum and maximum.
            valuePanelTimeMinimum.Deactivated = !timeUsed;
            valuePanelTimeMaximum.Deactivated = !timeUsed;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls it does not own are
            // left to the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxSetMessages = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelForceMaximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelTimeMaximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityMaximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelPositionMaximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelForceMinimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelTimeMinimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityMinimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelPositionMinimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelForceWindowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocityWindowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelPositionWindowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.labelWindowTime = new Zallevia.EditorSDK.Forms.Label();
            this.labelMaximum = new Zallevia.EditorSDK.Forms.Label();
            this.labelMinimum = new Zallevia.EditorSDK.Forms.Label();
            this.labelComparators = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxSetMessages.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSetMessages
            // 
            this.groupBoxSetMessages.ComponentsEnabled = true;
            this.groupBoxSetMessages.Controls.Add(this.valuePanelForceMaximum);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelTimeMaximum);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelVelocityMaximum);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelPositionMaximum);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelForceMinimum);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelTimeMinimum);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelVelocityMinimum);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelPositionMinimum);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelForceWindowTime);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelVelocityWindowTime);
            this.groupBoxSetMessages.Controls.Add(this.valuePanelPositionWindowTime);
            this.groupBoxSetMessages.Controls.Add(this.labelWindowTime);
            this.groupBoxSetMessages.Controls.Add(this.labelMaximum);
            this.groupBoxSetMessages.Controls.Add(this.labelMinimum);
            this.groupBoxSetMessages.Controls.Add(this.labelComparators);
            this.groupBoxSetMessages.Location = new System.Drawing.Point(10, 63);
            this.groupBoxSetMessages.Name = "groupBoxSetMessages";
            this.groupBoxSetMessages.Size = new System.Drawing.Size(561, 150);
            this.groupBoxSetMessages.TabIndex = 5;
            this.groupBoxSetMessages.TabStop = false;
            this.groupBoxSetMessages.Text = "Satzmeldungen";
            this.groupBoxSetMessages.TranslationKey = null;
            // 
            // valuePanelForceMaximum
            // 
            this.valuePanelForceMaximum.Command = null;
            this.valuePanelForceMaximum.LabelText = "";
            this.valuePanelForceMaximum.LabelWidth = 0F;
            this.valuePanelForceMaximum.LinkedVar = null;
            this.valuePanelForceMaximum.Location = new System.Drawing.Point(287, 123);
            this.valuePanelForceMaximum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelForceMaximum.Name = "valuePanelForceMaximum";
            this.valuePanelForceMaximum.Size = new System.Drawing.Size(120, 24);
            this.valuePanelForceMaximum.TabIndex = 14;
            this.valuePanelForceMaximum.UnitText = "";
            this.valuePanelForceMaximum.UnitWidth = 56F;
            this.valuePanelForceMaximum.ValueText = "";
            // 
            // valuePanelTimeMaximum
            // 
            this.valuePanelTimeMaximum.Command = null;
            this.valuePanelTimeMaximum.LabelText = "";
            this.valuePanelTimeMaximum.LabelWidth = 0F;
            this.valuePanelTimeMaximum.LinkedVar = null;
            this.valuePanelTimeMaximum.Location = new System.Drawing.Point(287, 99);
            this.valuePanelTimeMaximum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelTimeMaximum.Name = "valuePanelTimeMaximum";
            this.valuePanelTimeMaximum.Size = new System.Drawing.Size(120, 24);
            this.valuePanelTimeMaximum.TabIndex = 12;
            this.valuePanelTimeMaximum.UnitText = "";
            this.valuePanelTimeMaximum.UnitWidth = 56F;
            this.valuePanelTimeMaximum.ValueText = "";
            // 
            // valuePanelVelocityMaximum
            // 
            this.valuePanelVelocityMaximum.Command = null;
            this.valuePanelVelocityMaximum.LabelText = "";
            this.valuePanelVelocityMaximum.LabelWidth = 0F;
            this.valuePanelVelocityMaximum.LinkedVar = null;
            this.valuePanelVelocityMaximum.Location = new System.Drawing.Point(287, 75);
            this.valuePanelVelocityMaximum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelVelocityMaximum.Name = "valuePanelVelocityMaximum";
            this.valuePanelVelocityMaximum.Size = new System.Drawing.Size(120, 24);
            this.valuePanelVelocityMaximum.TabIndex = 9;
            this.valuePanelVelocityMaximum.UnitText = "";
            this.valuePanelVelocityMaximum.UnitWidth = 56F;
            this.valuePanelVelocityMaximum.ValueText = "";
            // 
            // valuePanelPositionMaximum
            // 
            this.valuePanelPositionMaximum.Command = null;
            this.valuePanelPositionMaximum.LabelText = "";
            this.valuePanelPositionMaximum.LabelWidth = 0F;
            this.valuePanelPositionMaximum.LinkedVar = null;
            this.valuePanelPositionMaximum.Location = new System.Drawing.Point(287, 51);
            this.valuePanelPositionMaximum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelPositionMaximum.Name = "valuePanelPositionMaximum";
            this.valuePanelPositionMaximum.Size = new System.Drawing.Size(120, 24);
            this.valuePanelPositionMaximum.TabIndex = 6;
            this.valuePanelPositionMaximum.UnitText = "";
            this.valuePanelPositionMaximum.UnitWidth = 56F;
            this.valuePanelPositionMaximum.ValueText = "";
            // 
            // valuePanelForceMinimum
            // 
            this.valuePanelForceMinimum.Command = null;
            this.valuePanelForceMinimum.LabelText = "Kraft:";
            this.valuePanelForceMinimum.LabelWidth = 144F;
            this.valuePanelForceMinimum.LinkedVar = null;
            this.valuePanelForceMinimum.Location = new System.Drawing.Point(6, 123);
            this.valuePanelForceMinimum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelForceMinimum.Name = "valuePanelForceMinimum";
            this.valuePanelForceMinimum.Size = new System.Drawing.Size(264, 24);
            this.valuePanelForceMinimum.TabIndex = 13;
            this.valuePanelForceMinimum.UnitText = "";
            this.valuePanelForceMinimum.UnitWidth = 56F;
            this.valuePanelForceMinimum.ValueText = "";
            // 
            // valuePanelTimeMinimum
            // 
            this.valuePanelTimeMinimum.Command = null;
            this.valuePanelTimeMinimum.LabelText = "Zeit:";
            this.valuePanelTimeMinimum.LabelWidth = 144F;
            this.valuePanelTimeMinimum.LinkedVar = null;
            this.valuePanelTimeMinimum.Location = new System.Drawing.Point(6, 99);
            this.valuePanelTimeMinimum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelTimeMinimum.Name = "valuePanelTimeMinimum";
            this.valuePanelTimeMinimum.Size = new System.Drawing.Size(264, 24);
            this.valuePanelTimeMinimum.TabIndex = 11;
            this.valuePanelTimeMinimum.UnitText = "";
            this.valuePanelTimeMinimum.UnitWidth = 56F;
            this.valuePanelTimeMinimum.ValueText = "";
            // 
            // valuePanelVelocityMinimum
            // 
            this.valuePanelVelocityMinimum.Command = null;
            this.valuePanelVelocityMinimum.LabelText = "Geschwindigkeit:";
            this.valuePanelVelocityMinimum.LabelWidth = 144F;
            this.valuePanelVelocityMinimum.LinkedVar = null;
            this.valuePanelVelocityMinimum.Location = new System.Drawing.Point(6, 75);
            this.valuePanelVelocityMinimum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelVelocityMinimum.Name = "valuePanelVelocityMinimum";
            this.valuePanelVelocityMinimum.Size = new System.Drawing.Size(264, 24);
            this.valuePanelVelocityMinimum.TabIndex = 8;
            this.valuePanelVelocityMinimum.UnitText = "";
            this.valuePanelVelocityMinimum.UnitWidth = 56F;
            this.valuePanelVelocityMinimum.ValueText = "";
            // 
            // valuePanelPositionMinimum
            // 
            this.valuePanelPositionMinimum.Command = null;
            this.valuePanelPositionMinimum.LabelText = "Position:";
            this.valuePanelPositionMinimum.LabelWidth = 144F;
            this.valuePanelPositionMinimum.LinkedVar = null;
            this.valuePanelPositionMinimum.Location = new System.Drawing.Point(6, 51);
            this.valuePanelPositionMinimum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelPositionMinimum.Name = "valuePanelPositionMinimum";
            this.valuePanelPositionMinimum.Size = new System.Drawing.Size(264, 24);
            this.valuePanelPositionMinimum.TabIndex = 5;
            this.valuePanelPositionMinimum.UnitText = "";
            this.valuePanelPositionMinimum.UnitWidth = 56F;
            this.valuePanelPositionMinimum.ValueText = "";
            // 
            // valuePanelForceWindowTime
            // 
            this.valuePanelForceWindowTime.Command = null;
            this.valuePanelForceWindowTime.LabelText = "";
            this.valuePanelForceWindowTime.LabelWidth = 0F;
            this.valuePanelForceWindowTime.LinkedVar = null;
            this.valuePanelForceWindowTime.Location = new System.Drawing.Point(431, 123);
            this.valuePanelForceWindowTime.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelForceWindowTime.Name = "valuePanelForceWindowTime";
            this.valuePanelForceWindowTime.Size = new System.Drawing.Size(120, 24);
            this.valuePanelForceWindowTime.TabIndex = 15;
            this.valuePanelForceWindowTime.UnitText = "";
            this.valuePanelForceWindowTime.UnitWidth = 56F;
            this.valuePanelForceWindowTime.ValueText = "";
            // 
            // valuePanelVelocityWindowTime
            // 
            this.valuePanelVelocityWindowTime.Command = null;
            this.valuePanelVelocityWindowTime.LabelText = "";
            this.valuePanelVelocityWindowTime.LabelWidth = 0F;
            this.valuePanelVelocityWindowTime.LinkedVar = null;
            this.valuePanelVelocityWindowTime.Location = new System.Drawing.Point(431, 75);
            this.valuePanelVelocityWindowTime.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelVelocityWindowTime.Name = "valuePanelVelocityWindowTime";
            this.valuePanelVelocityWindowTime.Size = new System.Drawing.Size(120, 24);
            this.valuePanelVelocityWindowTime.TabIndex = 10;
            this.valuePanelVelocityWindowTime.UnitText = "";
            this.valuePanelVelocityWindowTime.UnitWidth = 56F;
            this.valuePanelVelocityWindowTime.ValueText = "";
            // 
            // valuePanelPositionWindowTime
            // 
            this.valuePanelPositionWindowTime.Command = null;
            this.valuePanelPositionWindowTime.LabelText = "";
            this.valuePanelPositionWindowTime.LabelWidth = 0F;
            this.valuePanelPositionWindowTime.LinkedVar = null;
            this.valuePanelPositionWindowTime.Location = new System.Drawing.Point(431, 51);
            this.valuePanelPositionWindowTime.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelPositionWindowTime.Name = "valuePanelPositionWindowTime";
            this.valuePanelPositionWindowTime.Size = new System.Drawing.Size(120, 24);
            this.valuePanelPositionWindowTime.TabIndex = 7;
            this.valuePanelPositionWindowTime.UnitText = "";
            this.valuePanelPositionWindowTime.UnitWidth = 56F;
            this.valuePanelPositionWindowTime.ValueText = "";
            // 
            // labelWindowTime
            // 
            this.labelWindowTime.DisplayFormat.ReadOnly = false;
            this.labelWindowTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWindowTime.Location = new System.Drawing.Point(428, 19);
            this.labelWindowTime.Name = "labelWindowTime";
            this.labelWindowTime.Size = new System.Drawing.Size(103, 23);
            this.labelWindowTime.TabIndex = 4;
            this.labelWindowTime.Text = "Beruhigungszeit";
            this.labelWindowTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWindowTime.TextVarLink = null;
            // 
            // labelMaximum
            // 
            this.labelMaximum.DisplayFormat.ReadOnly = false;
            this.labelMaximum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaximum.Location = new System.Drawing.Point(284, 19);
            this.labelMaximum.Name = "labelMaximum";
            this.labelMaximum.Size = new System.Drawing.Size(90, 23);
            this.labelMaximum.TabIndex = 3;
            this.labelMaximum.Text = "Maximum";
            this.labelMaximum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMaximum.TextVarLink = null;
            // 
            // labelMinimum
            // 
            this.labelMinimum.DisplayFormat.ReadOnly = false;
            this.labelMinimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMinimum.Location = new System.Drawing.Point(147, 19);
            this.labelMinimum.Name = "labelMinimum";
            this.labelMinimum.Size = new System.Drawing.Size(90, 23);
            this.labelMinimum.TabIndex = 2;
            this.labelMinimum.Text = "Minimum";
            this.labelMinimum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMinimum.TextVarLink = null;
            // 
            // labelComparators
            // 
            this.labelComparators.DisplayFormat.ReadOnly = false;
            this.labelComparators.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComparators.Location = new System.Drawing.Point(6, 19);
            this.labelComparators.Name = "labelComparators";
            this.labelComparators.Size = new System.Drawing.Size(96, 23);
            this.labelComparators.TabIndex = 1;
            this.labelComparators.Text = "Komparatoren";
            this.labelComparators.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelComparators.TextVarLink = null;
            // 
            // DirectModeComparatorPage
            // 
            this.Controls.Add(this.groupBoxSetMessages);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DirectModeComparatorPage";
            this.Size = new System.Drawing.Size(1500, 684);
            this.Controls.SetChildIndex(this.groupBoxSetMessages, 0);
            this.groupBoxSetMessages.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
