/*
 * A settings page that shows three parameter tables (Ptp, Cartesian, Orientation), each with
 * Default, Repositioning, Jogging and Unit columns, plus value panels for two setup-mode speeds
 * and a stop deceleration factor. The constructor builds the controls, sets translation keys,
 * variable bindings, help bookmarks and units, and then stacks the tables and group boxes
 * vertically based on the header height. InitSP subscribes to language changes, writes translated
 * header text into three cells of each table in grids, and locks cell [3,3] of each. CleanupSP
 * removes that subscription, and the page's validity is decided by the parameter definition.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.Common;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// DynamicValuesPanel
    /// 
    /// </summary>
    public class DynamicValuesPanel : DrivesMainPage
    {
        #region Private Fields

        /// <summary>
        /// Holds the three tables so UpdateTranslations can loop over them; it is empty until the
        /// constructor adds them, so translating before that changes nothing.
        /// </summary>
        ArrayList grids = new ArrayList(3);

        #endregion Private Fields

        #region Internal Fields

        private TextBoxColumnStyle textBoxColumnStyle1;
        private TextBoxColumnStyle textBoxColumnStyle2;
        private TextBoxColumnStyle textBoxColumnStyle3;
        private LabelColumnStyle labelColumnStyle1;
        private DrivesTable gridPtp;
        private DrivesTable gridCartesian;
        private DrivesTable gridOrientation;
        private TextBoxColumnStyle textBoxColumnStyle4;
        private TextBoxColumnStyle textBoxColumnStyle5;
        private TextBoxColumnStyle textBoxColumnStyle6;
        private LabelColumnStyle labelColumnStyle2;
        private TextBoxColumnStyle textBoxColumnStyle7;
        private TextBoxColumnStyle textBoxColumnStyle8;
        private TextBoxColumnStyle textBoxColumnStyle9;
        private LabelColumnStyle labelColumnStyle3;
        private Zallevia.EditorSDK.Forms.Label labelPtp;
        private Zallevia.EditorSDK.Forms.Label labelCartesian;
        private Zallevia.EditorSDK.Forms.Label labelOrientation;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSetupMode;
        private ValuePanel valuePanelCartesianSpeed;
        private ValuePanel valuePanelOrientationSpeed;
        private ValuePanel valuePanelStopDecelerationFactor;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxStopDynamic;

        #endregion Internal Fields

        #region Private Fields

        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #endregion Private Fields

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, while the base class
            // is always called.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Service Provider

        /// <summary>
        /// Assigns ServiceProvider for use in the class.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Paired with the removal in CleanupSP, which works because two delegates for the same
            // method on the same instance compare equal.
            ServiceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);

            // The event fires only on later language switches, so the current language is applied
            // once here.
            UpdateTranslations();

            ((DataCell)this.gridPtp[3, 3]).Locked = true;
            ((DataCell)this.gridCartesian[3, 3]).Locked = true;
            ((DataCell)this.gridOrientation[3, 3]).Locked = true;
        }// InitSP

        /// <summary>
        /// Cleas up ServiceProvider-related actions, such as event handler removal.
        /// </summary>
        protected override void CleanupSP()
        {
            // Without this removal the translation table would keep a reference to the panel after
            // cleanup and keep updating its cells.
            ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);
            base.CleanupSP();
        }// Cleanup

        #endregion Service Provider

        /// <summary>
        /// Determines whether this page is valid. It is valid, if the input data are valid.
        /// </summary>
        /// <returns>
        /// True if this page is valid. Otherwise false is returned.
        /// </returns>
        public override bool IsValid()
        {
            // Nothing in the grids or value panels is checked here; the result comes only from the
            // parameter definition evaluated against the service provider.
            return Constants.Params.Cmxr.DynamicValues.IsValid(ServiceProvider);
        }


        /// <summary>
        /// Writes the Speed, Acceleration and Jerk texts into cells [1,0], [2,0] and [3,0] of every
        /// table in grids, overwriting whatever those cells held.
        /// </summary>
        private void UpdateTranslations()
        {
            foreach (DrivesTable grid in grids)
            {
                grid[1, 0].Value = ServiceProvider.TransTable.Translate("DynamicValues_Header_Speed");
                grid[2, 0].Value = ServiceProvider.TransTable.Translate("DynamicValues_Header_Acceleration");
                grid[3, 0].Value = ServiceProvider.TransTable.Translate("DynamicValues_Header_Jerk");
            }
        }


        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            UpdateTranslations();
        }//TransTable_LanguageChanged


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelPtp = new Zallevia.EditorSDK.Forms.Label();
            this.labelCartesian = new Zallevia.EditorSDK.Forms.Label();
            this.labelOrientation = new Zallevia.EditorSDK.Forms.Label();
            this.gridPtp = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle3 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.labelColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.gridCartesian = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.textBoxColumnStyle4 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle5 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle6 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.labelColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.gridOrientation = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.textBoxColumnStyle7 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle8 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle9 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.labelColumnStyle3 = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.groupBoxSetupMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelOrientationSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCartesianSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelStopDecelerationFactor = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxStopDynamic = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridPtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCartesian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrientation)).BeginInit();
            this.groupBoxSetupMode.SuspendLayout();
            this.groupBoxStopDynamic.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPtp
            // 
            this.labelPtp.Location = new System.Drawing.Point(16, 16);
            this.labelPtp.Name = "labelPtp";
            this.labelPtp.TabIndex = 3;
            this.labelPtp.Text = "labelPtp";
            // 
            // labelCartesian
            // 
            this.labelCartesian.Location = new System.Drawing.Point(16, 112);
            this.labelCartesian.Name = "labelCartesian";
            this.labelCartesian.TabIndex = 4;
            this.labelCartesian.Text = "labelCartesian";
            // 
            // labelOrientation
            // 
            this.labelOrientation.Location = new System.Drawing.Point(16, 184);
            this.labelOrientation.Name = "labelOrientation";
            this.labelOrientation.TabIndex = 5;
            this.labelOrientation.Text = "labelOrientation";
            // 
            // gridPtp
            // 
            this.gridPtp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridPtp.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.CustomColumnWidth;
            this.gridPtp.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.textBoxColumnStyle1,
            this.textBoxColumnStyle2,
            this.textBoxColumnStyle3,
            this.labelColumnStyle1});
            this.gridPtp.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CopyPasteSelection;
            this.gridPtp.DistanceBorderBottom = 5;
            this.gridPtp.DistanceBorderRight = 5;
            this.gridPtp.EnableClearRow = false;
            this.gridPtp.EnableDefaults = false;
            this.gridPtp.GridToolTipActive = true;
            this.gridPtp.HighlightSelColHeader = true;
            this.gridPtp.HighlightSelRowHeader = true;
            this.gridPtp.Location = new System.Drawing.Point(120, 16);
            this.gridPtp.Name = "gridPtp";
            this.gridPtp.PositionTableNumbersOffset = 1;
            this.gridPtp.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.gridPtp.RowHeaderColumn.Translate = true;
            this.gridPtp.RowHeaderColumn.Width = 100;
            this.gridPtp.SelectedRowIndexVarName = null;
            this.gridPtp.Size = new System.Drawing.Size(424, 88);
            this.gridPtp.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Medium;
            this.gridPtp.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.gridPtp.TabIndex = 0;
            this.textBoxColumnStyle1.Caption = "DynamicValues_Header_Default";
            this.textBoxColumnStyle1.MappingName = "Default.Value";
            this.textBoxColumnStyle1.Width = 90;
            this.textBoxColumnStyle2.Caption = "DynamicValues_Header_Repositioning";
            this.textBoxColumnStyle2.MappingName = "Repositioning.Value";
            this.textBoxColumnStyle2.Width = 90;
            this.textBoxColumnStyle3.Caption = "DynamicValues_Header_Jogging";
            this.textBoxColumnStyle3.MappingName = "Jogging.Value";
            this.textBoxColumnStyle3.Width = 90;
            this.labelColumnStyle1.Caption = "DynamicValues_Header_Unit";
            this.labelColumnStyle1.DataStyle.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelColumnStyle1.MappingName = "Unit";
            this.labelColumnStyle1.Width = 50;
            // 
            // gridCartesian
            // 
            this.gridCartesian.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridCartesian.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.CustomColumnWidth;
            this.gridCartesian.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.textBoxColumnStyle4,
            this.textBoxColumnStyle5,
            this.textBoxColumnStyle6,
            this.labelColumnStyle2});
            this.gridCartesian.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CopyPasteSelection;
            this.gridCartesian.DistanceBorderBottom = 5;
            this.gridCartesian.DistanceBorderRight = 5;
            this.gridCartesian.EnableClearRow = false;
            this.gridCartesian.EnableDefaults = false;
            this.gridCartesian.GridToolTipActive = true;
            this.gridCartesian.HighlightSelColHeader = true;
            this.gridCartesian.HighlightSelRowHeader = true;
            this.gridCartesian.Location = new System.Drawing.Point(120, 112);
            this.gridCartesian.Name = "gridCartesian";
            this.gridCartesian.PositionTableNumbersOffset = 1;
            this.gridCartesian.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.gridCartesian.RowHeaderColumn.Width = 100;
            this.gridCartesian.SelectedRowIndexVarName = null;
            this.gridCartesian.ShowColHeader = false;
            this.gridCartesian.Size = new System.Drawing.Size(424, 64);
            this.gridCartesian.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Medium;
            this.gridCartesian.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.gridCartesian.TabIndex = 1;
            this.textBoxColumnStyle4.Caption = "Default";
            this.textBoxColumnStyle4.MappingName = "Default.Value";
            this.textBoxColumnStyle4.Width = 90;
            this.textBoxColumnStyle5.Caption = "Repositioning";
            this.textBoxColumnStyle5.MappingName = "Repositioning.Value";
            this.textBoxColumnStyle5.Width = 90;
            this.textBoxColumnStyle6.Caption = "Jogging";
            this.textBoxColumnStyle6.MappingName = "Jogging.Value";
            this.textBoxColumnStyle6.Width = 90;
            this.labelColumnStyle2.Caption = "Unit";
            this.labelColumnStyle2.DataStyle.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelColumnStyle2.MappingName = "Unit";
            this.labelColumnStyle2.Width = 50;
            // 
            // gridOrientation
            // 
            this.gridOrientation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridOrientation.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.CustomColumnWidth;
            this.gridOrientation.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.textBoxColumnStyle7,
            this.textBoxColumnStyle8,
            this.textBoxColumnStyle9,
            this.labelColumnStyle3});
            this.gridOrientation.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CopyPasteSelection;
            this.gridOrientation.DistanceBorderBottom = 5;
            this.gridOrientation.DistanceBorderRight = 5;
            this.gridOrientation.EnableClearRow = false;
            this.gridOrientation.EnableDefaults = false;
            this.gridOrientation.GridToolTipActive = true;
            this.gridOrientation.HighlightSelColHeader = true;
            this.gridOrientation.HighlightSelRowHeader = true;
            this.gridOrientation.Location = new System.Drawing.Point(120, 184);
            this.gridOrientation.Name = "gridOrientation";
            this.gridOrientation.PositionTableNumbersOffset = 1;
            this.gridOrientation.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.gridOrientation.RowHeaderColumn.Width = 100;
            this.gridOrientation.SelectedRowIndexVarName = null;
            this.gridOrientation.ShowColHeader = false;
            this.gridOrientation.Size = new System.Drawing.Size(424, 64);
            this.gridOrientation.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Medium;
            this.gridOrientation.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.gridOrientation.TabIndex = 2;
            this.textBoxColumnStyle7.Caption = "Default";
            this.textBoxColumnStyle7.MappingName = "Default.Value";
            this.textBoxColumnStyle7.Width = 90;
            this.textBoxColumnStyle8.Caption = "Repositioning";
            this.textBoxColumnStyle8.MappingName = "Repositioning.Value";
            this.textBoxColumnStyle8.Width = 90;
            this.textBoxColumnStyle9.Caption = "Jogging";
            this.textBoxColumnStyle9.MappingName = "Jogging.Value";
            this.textBoxColumnStyle9.Width = 90;
            this.labelColumnStyle3.Caption = "Unit";
            this.labelColumnStyle3.DataStyle.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelColumnStyle3.MappingName = "Unit";
            this.labelColumnStyle3.Width = 50;
            // 
            // groupBoxSetupMode
            // 
            this.groupBoxSetupMode.ComponentsEnabled = true;
            this.groupBoxSetupMode.Controls.Add(this.valuePanelOrientationSpeed);
            this.groupBoxSetupMode.Controls.Add(this.valuePanelCartesianSpeed);
            this.groupBoxSetupMode.Location = new System.Drawing.Point(120, 256);
            this.groupBoxSetupMode.Name = "groupBoxSetupMode";
            this.groupBoxSetupMode.Size = new System.Drawing.Size(424, 80);
            this.groupBoxSetupMode.TabIndex = 3;
            this.groupBoxSetupMode.TabStop = false;
            this.groupBoxSetupMode.Text = "groupBoxSetupMode";
            this.groupBoxSetupMode.TransKey = null;
            // 
            // valuePanelOrientationSpeed
            // 
            this.valuePanelOrientationSpeed.LabelText = "valuePanelOrientationSpeed";
            this.valuePanelOrientationSpeed.LabelWidth = 280;
            this.valuePanelOrientationSpeed.LinkedVar = null;
            this.valuePanelOrientationSpeed.Location = new System.Drawing.Point(16, 48);
            this.valuePanelOrientationSpeed.MaxValue = 0;
            this.valuePanelOrientationSpeed.MinValue = 0;
            this.valuePanelOrientationSpeed.Name = "valuePanelOrientationSpeed";
            this.valuePanelOrientationSpeed.Size = new System.Drawing.Size(400, 24);
            this.valuePanelOrientationSpeed.TabIndex = 1;
            this.valuePanelOrientationSpeed.UnitWidth = 40;
            this.valuePanelOrientationSpeed.ValueText = "";
            // 
            // valuePanelCartesianSpeed
            // 
            this.valuePanelCartesianSpeed.LabelText = "valuePanelCartesianSpeed";
            this.valuePanelCartesianSpeed.LabelWidth = 280;
            this.valuePanelCartesianSpeed.LinkedVar = null;
            this.valuePanelCartesianSpeed.Location = new System.Drawing.Point(16, 24);
            this.valuePanelCartesianSpeed.MaxValue = 0;
            this.valuePanelCartesianSpeed.MinValue = 0;
            this.valuePanelCartesianSpeed.Name = "valuePanelCartesianSpeed";
            this.valuePanelCartesianSpeed.Size = new System.Drawing.Size(400, 24);
            this.valuePanelCartesianSpeed.TabIndex = 0;
            this.valuePanelCartesianSpeed.UnitWidth = 40;
            this.valuePanelCartesianSpeed.ValueText = "";
            // 
            // valuePanelStopDecelerationFactor
            // 
            this.valuePanelStopDecelerationFactor.LabelText = "valuePanelStopDecelerationFactor";
            this.valuePanelStopDecelerationFactor.LabelWidth = 280;
            this.valuePanelStopDecelerationFactor.LinkedVar = null;
            this.valuePanelStopDecelerationFactor.Location = new System.Drawing.Point(16, 24);
            this.valuePanelStopDecelerationFactor.MaxValue = 0;
            this.valuePanelStopDecelerationFactor.MinValue = 0;
            this.valuePanelStopDecelerationFactor.Name = "valuePanelStopDecelerationFactor";
            this.valuePanelStopDecelerationFactor.Size = new System.Drawing.Size(400, 24);
            this.valuePanelStopDecelerationFactor.TabIndex = 4;
            this.valuePanelStopDecelerationFactor.UnitWidth = 40;
            this.valuePanelStopDecelerationFactor.ValueText = "";
            // 
            // groupBoxStopDynamic
            // 
            this.groupBoxStopDynamic.ComponentsEnabled = true;
            this.groupBoxStopDynamic.Controls.Add(this.valuePanelStopDecelerationFactor);
            this.groupBoxStopDynamic.Location = new System.Drawing.Point(120, 344);
            this.groupBoxStopDynamic.Name = "groupBoxStopDynamic";
            this.groupBoxStopDynamic.Size = new System.Drawing.Size(424, 56);
            this.groupBoxStopDynamic.TabIndex = 6;
            this.groupBoxStopDynamic.TabStop = false;
            this.groupBoxStopDynamic.Text = "groupBoxStopDynamic";
            // 
            // DynamicValuesPanel
            // 
            this.Controls.Add(this.groupBoxStopDynamic);
            this.Controls.Add(this.groupBoxSetupMode);
            this.Controls.Add(this.gridOrientation);
            this.Controls.Add(this.gridCartesian);
            this.Controls.Add(this.gridPtp);
            this.Controls.Add(this.labelOrientation);
            this.Controls.Add(this.labelCartesian);
            this.Controls.Add(this.labelPtp);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DynamicValuesPanel";
            this.Size = new System.Drawing.Size(1085, 569);
            ((System.ComponentModel.ISupportInitialize)(this.gridPtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCartesian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrientation)).EndInit();
            this.groupBoxSetupMode.ResumeLayout(false);
            this.groupBoxStopDynamic.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DynamicValuesPanel()
        {
            // This must come first, because every following line uses the controls it creates.
            InitializeComponent();

            //TranslationKeys
            labelPtp.TranslationKey = "DynamicValues_Ptp";
            labelCartesian.TranslationKey = "DynamicValues_Cartesian";
            labelOrientation.TranslationKey = "DynamicValues_Orientation";
            groupBoxSetupMode.TransKey = "DynamicValues_GroupBox_SetupMode";
            valuePanelCartesianSpeed.LabelTranslationKey = "DynamicValues_ReducedCartesianSpeed";
            // The key is used exactly as written, and the same string serves as the help bookmark
            // below.
            valuePanelOrientationSpeed.LabelTranslationKey = "DynamicValues_ReduedOrientationSpeed";
            groupBoxStopDynamic.TransKey = "DynamicValues_GroupBox_StopDynamic";
            valuePanelStopDecelerationFactor.LabelTranslationKey = "DynamicValues_StopDecelerationFactor";

            //ValueVar
            valuePanelCartesianSpeed.ValueVar = Constants.Params.Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Value.Fullname;
            // Each value panel is bound by the full parameter name rather than by an object.
            valuePanelOrientationSpeed.ValueVar = Constants.Params.Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed.Value.Fullname;
            valuePanelStopDecelerationFactor.ValueVar = Constants.Params.Cmxr.DynamicValues.StopDecelerationFactor.Fullname;

            //HelpInfo
            gridPtp.HelpInfo.Bookmark = gridPtp.Name;
            gridCartesian.HelpInfo.Bookmark = gridCartesian.Name;
            gridOrientation.HelpInfo.Bookmark = gridOrientation.Name;
            valuePanelCartesianSpeed.HelpInfo.Bookmark = "DynamicValues_ReducedCartesianSpeed";
            valuePanelOrientationSpeed.HelpInfo.Bookmark = "DynamicValues_ReduedOrientationSpeed";
            valuePanelStopDecelerationFactor.HelpInfo.Bookmark = "DynamicValues_StopDecelerationFactor";

            //Unit
            valuePanelCartesianSpeed.UnitType = "VelocityMillimeter";
            valuePanelOrientationSpeed.UnitType = "VelocityDegree";
            valuePanelStopDecelerationFactor.UnitType = "Percent";

            //global helpinfo
            HelpInfo.HelpFile = GetType().Name;

            // This overrides the designer settings for all three tables, turning off header
            // highlighting and the custom column width mode.
            foreach (DrivesTable grid in new DrivesTable[] { gridPtp, gridCartesian, gridOrientation })
            {
                grid.HighlightSelColHeader = false;
                grid.HighlightSelRowHeader = false;
                grid.ColumnScaleMode = ColScaleModes.None;
            }


            // The order here sets the order in which UpdateTranslations visits the tables.
            grids.Add(gridPtp);
            grids.Add(gridCartesian);
            grids.Add(gridOrientation);

            // The tables are bound by full parameter name, and this is done before the heights are
            // computed from header size.
            gridPtp.DataSource = Constants.Params.Cmxr.DynamicValues.Ptp.Fullname;
            gridCartesian.DataSource = Constants.Params.Cmxr.DynamicValues.Cartesian.Fullname;
            gridOrientation.DataSource = Constants.Params.Cmxr.DynamicValues.Orientation.Fullname;

            //grid heighs
            gridPtp.Height = gridPtp.ColHeaderHeight * 4 + 2;
            // All heights come from the Ptp header height. Ptp gets four such heights plus 2,
            // while the others get three plus 2 because their column header is hidden. With a
            // header height of 20, Ptp becomes 82 and the others 62.
            gridCartesian.Height = gridPtp.ColHeaderHeight * 3 + 2;
            gridOrientation.Height = gridPtp.ColHeaderHeight * 3 + 2;

            //labels
            labelPtp.Location = new Point(16, gridPtp.Location.Y + gridPtp.ColHeaderHeight + 1);
            // Each table sits 5 pixels below the previous one, with its label 1 pixel below the
            // table's top. Ptp's label is shifted down by the header height to line up with the
            // first data row. With Ptp at Y 16 and height 82, Cartesian is at 103 and Orientation
            // at 170. These placements must follow the height assignments above.
            gridCartesian.Location = new Point(gridCartesian.Location.X, gridPtp.Location.Y + gridPtp.Height + 5);
            labelCartesian.Location = new Point(16, gridCartesian.Location.Y + 1);
            gridOrientation.Location = new Point(gridOrientation.Location.X, gridCartesian.Location.Y + gridCartesian.Height + 5);
            labelOrientation.Location = new Point(16, gridOrientation.Location.Y + 1);

            // The group boxes follow 8 pixels below the last table and each other: SetupMode at
            // 170+62+8=240, then StopDynamic at 240+80+8=328.
            groupBoxSetupMode.Location = new Point(groupBoxSetupMode.Location.X, gridOrientation.Location.Y + gridOrientation.Height + 8);
            groupBoxStopDynamic.Location = new Point(groupBoxStopDynamic.Location.X, groupBoxSetupMode.Location.Y + groupBoxSetupMode.Height + 8);
        }

        #endregion Constructor
        #endregion Methods
    }
}
