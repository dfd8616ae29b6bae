/*
 * Shows one axis's profile list as an editable grid, bound to a parameter variable, and decorates
 * it by parameter state. The designer code builds nine columns in a fixed order. The constructor
 * then sets captions, help bookmarks and per-axis unit types. InitSP binds the grid to its data
 * and selection variables and gives each of columns 1 to 4 one shared CustomVModel. That model
 * renders a value in italics while its parameter still flags it as a default. Editing a cell
 * clears that flag. A change of measurement system refreshes the display and edit formats.
 * CleanupSP must undo the event hooks that InitSP registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using SourceLibrary.Drawing;

using ComboBoxCellStyle = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle;
using TextBoxColumnStyle = Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle;
using ComboBoxColumnStyle = Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle;
using DataCell = Zallevia.EditorSDK.Forms.Grid.DataCell;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;
using VModelText = Zallevia.EditorSDK.Forms.Grid.VModelText;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable
{

    public class ProfileListPanel : AxisPage
    {

        // ------

        private TextBoxColumnStyle accelerationColumn;
        private TextBoxColumnStyle comment1Column;
        private TextBoxColumnStyle decelerationColumn;
        private TextBoxColumnStyle jerkPercentageColumn;
        /// <summary>
        /// The row header takes column 0, so columns 1 to 4 hold velocity, acceleration,
        /// deceleration and jerk in ColumnStyles order. DataModelCellValidated, CustomVModel and
        /// UpdateDisplayEditFormat all rely on those column indices.
        /// </summary>
        private DrivesTable profileList;
        private TextBoxColumnStyle speedColumn;
        private TextBoxColumnStyle startDelayColumn;
        private ComboBoxColumnStyle startDuringPositioningColumn;
        private TextBoxColumnStyle textBoxColumnStyleFinalVelocity;
        private TextBoxColumnStyle timeColumn;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Lifecycle

        /// <summary>
        /// Builds only the controls; no captions, bookmarks or per-axis unit types are set on this
        /// path.
        /// </summary>
        public ProfileListPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public ProfileListPanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must run after InitializeComponent, because the column objects it captions are
            // created there.
            SetTranslationKeys();

            SetBookmarks();

            // Replaces the fixed "Velocity"/"Acceleration" unit types from the designer with the
            // types chosen for this axis index. The time columns keep "Time".
            speedColumn.DataStyle.UnitType = UnitTypeManager.GetVelocityUnitType(this.AxisIndex);
            accelerationColumn.DataStyle.UnitType = UnitTypeManager.GetAccelerationUnitType(this.AxisIndex);
            decelerationColumn.DataStyle.UnitType = UnitTypeManager.GetAccelerationUnitType(this.AxisIndex);
            timeColumn.DataStyle.UnitType = "Time";
            startDelayColumn.DataStyle.UnitType = "Time";
            textBoxColumnStyleFinalVelocity.DataStyle.UnitType = UnitTypeManager.GetVelocityUnitType(this.AxisIndex);
        }
        #endregion


        #region Interface

        /// <summary>
        /// Each read builds a new adapter, with upload and download method names that depend on the
        /// axis index.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // sync units

                ArrayList syncUnits = new ArrayList();
                // One SyncUnitProfile per row index 0 to 7; this count is fixed and does not
                // follow the grid's RowsCount.
                for (int row = 0; row < 8; row++)
                {
                    syncUnits.Add(new SyncUnitProfile(this.ServiceProvider, row));
                }
                // ToArray with typeof(SynchronisationUnit) returns a typed array, which is what
                // makes the cast valid.
                return new AxisCommunicationAdapter(this.AxisIndex, Translations.TreeViewPositionSetPanel.ID
                    , new string[] { CommunicationMethodsManager.GetMethodUploadPagePositionSetTableProfile(this.AxisIndex) }
                    , new string[] { CommunicationMethodsManager.GetMethodDownloadPagePositionSetTableProfile(this.AxisIndex) }
                    , (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// Validity comes only from the Valid flag of the bound profile-list variable.
        /// </summary>
        public override bool IsValid()
        {
            return Params.Cmmx.Axis.Controller.PositionTable.ProfileList.GetVar().Valid;
        }

        #endregion

        #region Hooks

        protected override void InitSP()
        {
            // After base initialisation, this overrides designer values: clear-row is switched
            // off, and the numbering offset goes from 1 to 0, so the first data row shows as
            // profile 0.
            base.InitSP();

            // no scrolling
            this.AutoScroll = false;

            // postion table: special usages

            // enable clear row
            profileList.EnableClearRow = false;

            // data source
            profileList.DataSource = Params.Cmmx.Axis.Controller.PositionTable.ProfileList.GetVar().FullName;
            // selection
            profileList.SelectedRowIndexVarName = Params.Cmmx.Axis.Plugin.ProfileListIndex.FullName;
            // numbers

            // profile list starts with 0 staring at the table position # 1
            profileList.PositionTableNumbersOffset = 0;

            // custom models

            CustomVModel speedModel = new CustomVModel(ServiceProvider, (VModelText)profileList[1, 1].VisualModel);
            // Each model copies its formats and alignment from the row-1 cell of its column, so
            // the replacement looks the same except for the font.
            CustomVModel accelerationModel = new CustomVModel(ServiceProvider, (VModelText)profileList[1, 2].VisualModel);
            CustomVModel decelerationModel = new CustomVModel(ServiceProvider, (VModelText)profileList[1, 3].VisualModel);
            CustomVModel jerkPercentageModel = new CustomVModel(ServiceProvider, (VModelText)profileList[1, 4].VisualModel);

            // Starts at 1 to skip the header row. Every row of a column gets the same model
            // instance, so a format change on one cell applies to the whole column.
            for (int i = 1; i < profileList.RowsCount; i++)
            {
                profileList[i, 1].VisualModel = speedModel;
                profileList[i, 2].VisualModel = accelerationModel;
                profileList[i, 3].VisualModel = decelerationModel;
                profileList[i, 4].VisualModel = jerkPercentageModel;
            }

            // events

            profileList.CellValidated += new CellEventHandler(DataModelCellValidated);

            // unit change -> event handling

            Params.Cmmx.Axis.SystemOfMeasurement.Index.ValueChanged += new System.EventHandler(SystemOfMeasurementValueChanged);

        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal when their target and
        /// method match. Events are removed before base cleanup runs.
        /// </summary>
        protected override void CleanupSP()
        {
            // unregister all events

            profileList.CellValidated -= new CellEventHandler(DataModelCellValidated);

            // Leaving this handler attached would keep the panel reachable from the parameter's
            // event after cleanup.
            Params.Cmmx.Axis.SystemOfMeasurement.Index.ValueChanged -= new System.EventHandler(SystemOfMeasurementValueChanged);

            base.CleanupSP();
        }

        #endregion


        #region Translation

        protected void SetTranslationKeys()
        {
            // Captions are set to translation IDs, replacing the placeholder captions the designer
            // assigned.
            profileList.RowHeaderColumn.Caption = Translations.ProfileNumber.ID;
            speedColumn.Caption = Translations.ProfileVelocity.ID;
            accelerationColumn.Caption = Translations.ProfileAcceleration.ID;
            decelerationColumn.Caption = Translations.ProfileDeceleration.ID;
            jerkPercentageColumn.Caption = Translations.ProfileJerkPercentage.ID;
            startDuringPositioningColumn.Caption = Translations.ProfileStartDuringPositioning.ID;
            timeColumn.Caption = Translations.ProfileTime.ID;
            startDelayColumn.Caption = Translations.ProfileStartDelay.ID;
            textBoxColumnStyleFinalVelocity.Caption = Translations.ProfileFinalVelocity.ID;
            comment1Column.Caption = Translations.ProfileComment.ID;
        }

        #endregion

        #region Context sensitive help

        protected void SetBookmarks()
        {
            // The help file is named after the runtime type, so a derived panel would get its own
            // name.
            HelpInfo.HelpFile = this.GetType().Name;
            profileList.HelpInfo.Bookmark = "ProfileList";
        }

        #endregion

       
        #region Business Logic / Calculation

         #region Event Handler

        /// <summary>
        /// Opends dialog to edit Profile Entry Details.
        /// </summary>
        void ProfileListDoubleClick(object sender, System.EventArgs e)
        {
            // Opens details for the index held in ProfileListIndex, which InitSP bound as the
            // grid's selected-row variable.
            ProfileEntryDetailsDialog.ShowDialog(ServiceProvider, this.AxisIndex, Params.Cmmx.Axis.Plugin.ProfileListIndex.Value);
        }


        /// <summary>
        /// Opends "Defaults" dialog.
        /// </summary>
        void ProfileListShowDefaults(object sender, System.EventArgs e)
        {
            DefaultsDialog.ShowDialog(ServiceProvider);
        }


        /// <summary>
        /// Called when ever any position profile cell is validated.
        /// </summary>
        private void DataModelCellValidated(object sender, CellEventArgs e)
        {
            // The cast assumes the validated cell is a SourceGrid2 real cell.
            SourceGrid2.Cells.Real.Cell cell = (SourceGrid2.Cells.Real.Cell)e.Cell;
            // Grid row 1 is the first data row. For example, editing grid row 3 changes
            // ProfileList[2].
            int rowInParams = cell.Row - 1; // row index in Params includes header row

            // set element default to false if the table value has changed

            switch (cell.Column)
            {
                // Editing a value switches off its default flag, so CustomVModel shows it in a
                // regular font afterwards. Columns 5 and above have no flag and are ignored.
                case 1: // velocity
                    Params.Cmmx.Axis.Controller.PositionTable.ProfileList[rowInParams].DefaultVelocity.Value = false;
                    break;
                case 2: // acceleration
                    Params.Cmmx.Axis.Controller.PositionTable.ProfileList[rowInParams].DefaultAcceleration.Value = false;
                    break;
                case 3: // deceleration
                    Params.Cmmx.Axis.Controller.PositionTable.ProfileList[rowInParams].DefaultDeceleration.Value = false;
                    break;
                case 4: // Jerk
                    Params.Cmmx.Axis.Controller.PositionTable.ProfileList[rowInParams].DefaultJerk.Value = false;
                    break;
            }
        }


        void SystemOfMeasurementValueChanged(object sender, EventArgs e)
        {
            // Refresh repaints the grid so the new formats show right away.
            UpdateDisplayEditFormat();
            this.Refresh();
        }

        #endregion

        #region Helper functions

        private void UpdateDisplayEditFormat()
        {
            // Formats are looked up in UnitTable by this axis's unit types. The acceleration
            // formats serve both the acceleration and deceleration columns.
            VariantFormat velocityDisplayFormat = ServiceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(this.AxisIndex)].DisplayFormat;
            VariantFormat velocityEditFormat = ServiceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(this.AxisIndex)].EditFormat;

            VariantFormat accelerationDisplayFormat = ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(this.AxisIndex)].DisplayFormat;
            VariantFormat accelerationEditFormat = ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(this.AxisIndex)].EditFormat;
            // Only columns 1 to 3 are updated; the jerk column keeps the formats copied when its
            // model was built.
            for (int i = 1; i < profileList.RowsCount; i++)
            {
                // display + edit format

                ((CustomVModel)profileList[i, 1].VisualModel).DisplayFormat = velocityDisplayFormat;
                ((CustomVModel)profileList[i, 1].VisualModel).EditFormat = velocityEditFormat;
                ((CustomVModel)profileList[i, 2].VisualModel).DisplayFormat = accelerationDisplayFormat;
                ((CustomVModel)profileList[i, 2].VisualModel).EditFormat = accelerationEditFormat;
                ((CustomVModel)profileList[i, 3].VisualModel).DisplayFormat = accelerationDisplayFormat;
                ((CustomVModel)profileList[i, 3].VisualModel).EditFormat = accelerationEditFormat;
            }
        }

        #endregion

        #endregion


        #region EventHandler

        #region Design

        #region CustomVModel

        /// <summary>
        /// A text visual model that picks the cell's font from the matching per-profile default
        /// flag.
        /// </summary>
        public class CustomVModel : VModelText
        {
            #region Properties

            /// <summary>
            /// Used to reach the parameters each time a cell's font is requested.
            /// </summary>
            readonly IEditorServiceProvider _serviceProvider;

            /// <summary>
            /// Static, so one italic font and one regular font are shared by every CustomVModel
            /// instance.
            /// </summary>
            static readonly Font _italicFont = new Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size, FontStyle.Italic, GraphicsUnit.Point);
            static readonly Font _regularFont = new Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size, FontStyle.Regular, GraphicsUnit.Point);

            #endregion

            #region Constructor

            /// <summary>
            /// Both arguments are required; a null argument throws ArgumentNullException before any
            /// state is set.
            /// </summary>
            public CustomVModel(IEditorServiceProvider serviceProvider, VModelText original)
            {
                if (serviceProvider == null)
                {
                    throw new ArgumentNullException("serviceProvider");
                }

                if (original == null)
                {
                    throw new ArgumentNullException("original");
                }

                _serviceProvider = serviceProvider;
                DisplayFormat = original.DisplayFormat;
                EditFormat = original.EditFormat;
                TextAlignment = original.TextAlignment;
            }

            #endregion

            #region Interface

            /// <summary>
            /// Realize the custom font to display
            /// </summary>
            /// <param name="cell">the cell for which the font should be returned</param>
            /// <returns>the font of the cell</returns>
            public override Font GetCellFont(ICellVirtual cell)
            {
                // Italic means the value is still the default; regular means it was edited.
                bool defaultValue = GetDefaultValue(cell as DataCell);
                if (defaultValue == true)
                {
                    // Shared Font instances, based on Control.DefaultFont at point size.
                    return _italicFont;
                }
                else
                    return _regularFont;
            }
            #endregion

            #region Helpers
            /// <summary>
            /// Uses the same row-minus-one offset as DataModelCellValidated. Columns 1 to 3 map to
            /// the velocity, acceleration and deceleration flags. Any other column, including 4,
            /// reads DefaultJerk.
            /// </summary>
            private bool GetDefaultValue(DataCell dataCell)
            {
                switch (dataCell.Column)
                {
                    case 1:
                        return ParamsAccessor.GetParams(_serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[dataCell.Row - 1].DefaultVelocity.Value;
                    case 2:
                        return ParamsAccessor.GetParams(_serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[dataCell.Row - 1].DefaultAcceleration.Value;
                    case 3:
                        return ParamsAccessor.GetParams(_serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[dataCell.Row - 1].DefaultDeceleration.Value;
                    default:
                        return ParamsAccessor.GetParams(_serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[dataCell.Row - 1].DefaultJerk.Value;
                }
            }
            #endregion
        }
        #endregion

        #region Handlers

        #endregion









        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal. The base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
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
            this.speedColumn = new TextBoxColumnStyle();
            this.accelerationColumn = new TextBoxColumnStyle();
            this.decelerationColumn = new TextBoxColumnStyle();
            this.jerkPercentageColumn = new TextBoxColumnStyle();
            this.startDuringPositioningColumn = new ComboBoxColumnStyle();
            this.comment1Column = new TextBoxColumnStyle();
            this.profileList = new DrivesTable();
            this.timeColumn = new TextBoxColumnStyle();
            this.startDelayColumn = new TextBoxColumnStyle();
            this.textBoxColumnStyleFinalVelocity = new TextBoxColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this.profileList)).BeginInit();
            this.SuspendLayout();
            // 
            // speedColumn
            // 
            this.speedColumn.Caption = "speedColumn";
            this.speedColumn.Comparer = null;
            this.speedColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.speedColumn.DataStyle.EditFormat.ReadOnly = false;
            this.speedColumn.DataStyle.TextAlignment = ContentAlignment.MiddleRight;
            this.speedColumn.DataStyle.UnitType = "Velocity";
            this.speedColumn.DisplayEnableMapping = "DisplayEnable";
            this.speedColumn.MappingName = "Velocity";
            this.speedColumn.Width = 60;
            // 
            // accelerationColumn
            // 
            this.accelerationColumn.Caption = "accelerationColumn";
            this.accelerationColumn.Comparer = null;
            this.accelerationColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.accelerationColumn.DataStyle.EditFormat.ReadOnly = false;
            this.accelerationColumn.DataStyle.TextAlignment = ContentAlignment.MiddleRight;
            this.accelerationColumn.DataStyle.UnitType = "Acceleration";
            this.accelerationColumn.DisplayEnableMapping = "DisplayEnable";
            this.accelerationColumn.MappingName = "Acceleration";
            this.accelerationColumn.Width = 75;
            // 
            // decelerationColumn
            // 
            this.decelerationColumn.Caption = "decelerationColumn";
            this.decelerationColumn.Comparer = null;
            this.decelerationColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.decelerationColumn.DataStyle.EditFormat.ReadOnly = false;
            this.decelerationColumn.DataStyle.TextAlignment = ContentAlignment.MiddleRight;
            this.decelerationColumn.DataStyle.UnitType = "Acceleration";
            this.decelerationColumn.DisplayEnableMapping = "DisplayEnable";
            this.decelerationColumn.MappingName = "Deceleration";
            this.decelerationColumn.Width = 75;
            // 
            // jerkPercentageColumn
            // 
            this.jerkPercentageColumn.Caption = "jerkPercentageColumn";
            this.jerkPercentageColumn.Comparer = null;
            this.jerkPercentageColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.jerkPercentageColumn.DataStyle.EditFormat.ReadOnly = false;
            this.jerkPercentageColumn.DataStyle.TextAlignment = ContentAlignment.MiddleRight;
            this.jerkPercentageColumn.DisplayEnableMapping = "DisplayEnable";
            this.jerkPercentageColumn.MappingName = "Jerk.Percentage";
            this.jerkPercentageColumn.Width = 60;
            // 
            // startDuringPositioningColumn
            // 
            this.startDuringPositioningColumn.Caption = "startDuringPositioningColumn";
            this.startDuringPositioningColumn.Comparer = null;
            this.startDuringPositioningColumn.DataStyle.Mode = ComboBoxCellStyle.Behavior.List;
            this.startDuringPositioningColumn.DisplayEnableMapping = "DisplayEnable";
            this.startDuringPositioningColumn.MappingName = "StartDuringPositioning";
            this.startDuringPositioningColumn.Translate = true;
            this.startDuringPositioningColumn.Width = 80;
            // 
            // comment1Column
            // 
            this.comment1Column.Caption = "comment1Column";
            this.comment1Column.Comparer = null;
            this.comment1Column.DataStyle.DisplayFormat.ReadOnly = false;
            this.comment1Column.DataStyle.EditFormat.ReadOnly = false;
            this.comment1Column.DisplayEnableMapping = "DisplayEnable";
            this.comment1Column.MappingName = "Comment";
            this.comment1Column.Width = 60;
            // 
            // profileList
            // 
            this.profileList.Autosort = false;
            this.profileList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profileList.ColumnScaleMode = ColScaleModes.FitSameFlex;
            this.profileList.ColumnStyles.AddRange(new ColumnStyle[] {
            this.speedColumn,
            this.accelerationColumn,
            this.decelerationColumn,
            this.jerkPercentageColumn,
            this.timeColumn,
            this.startDelayColumn,
            this.textBoxColumnStyleFinalVelocity,
            this.startDuringPositioningColumn,
            this.comment1Column});
            this.profileList.ContextMenuStyle = ContextMenuStyle.CopyPasteSelection;
            this.profileList.DistanceBorderBottom = 5;
            this.profileList.DistanceBorderRight = 5;
            this.profileList.EnableClearRow = true;
            this.profileList.EnableDefaults = true;
            this.profileList.GridToolTipActive = true;
            this.profileList.HighlightSelColHeader = true;
            this.profileList.HighlightSelRowHeader = true;
            this.profileList.Location = new System.Drawing.Point(8, 8);
            this.profileList.Name = "profileList";
            this.profileList.PositionTableNumbersOffset = 1;
            this.profileList.RowHeaderColumn.Comparer = null;
            this.profileList.RowHeaderColumn.HeaderHeight = 40;
            this.profileList.RowHeaderColumn.Width = 40;
            this.profileList.SelectedRowIndexVarName = null;
            this.profileList.Size = new System.Drawing.Size(680, 340);
            this.profileList.SizeMode = DrivesTable.SizeModeType.FitSameFlex;
            this.profileList.SmallImageList = null;
            this.profileList.SpecialKeys = GridSpecialKeys.Default;
            this.profileList.TabIndex = 0;
            this.profileList.ShowDetails += new EventHandler(ProfileListDoubleClick);
            this.profileList.ShowDefaults += new EventHandler(ProfileListShowDefaults);
            // 
            // timeColumn
            // 
            this.timeColumn.Caption = "timeColumn";
            this.timeColumn.Comparer = null;
            this.timeColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.timeColumn.DataStyle.EditFormat.ReadOnly = false;
            this.timeColumn.DataStyle.TextAlignment = ContentAlignment.MiddleRight;
            this.timeColumn.DataStyle.UnitType = "Time";
            this.timeColumn.DisplayEnableMapping = "DisplayEnable";
            this.timeColumn.MappingName = "CourseProgramTime";
            this.timeColumn.Width = 60;
            // 
            // startDelayColumn
            // 
            this.startDelayColumn.Caption = "startDelayColumn";
            this.startDelayColumn.Comparer = null;
            this.startDelayColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.startDelayColumn.DataStyle.EditFormat.ReadOnly = false;
            this.startDelayColumn.DataStyle.TextAlignment = ContentAlignment.MiddleRight;
            this.startDelayColumn.DataStyle.UnitType = "Time";
            this.startDelayColumn.DisplayEnableMapping = "DisplayEnable";
            this.startDelayColumn.MappingName = "StartDelay";
            this.startDelayColumn.Width = 60;
            // 
            // textBoxColumnStyleFinalVelocity
            // 
            this.textBoxColumnStyleFinalVelocity.Caption = "textBoxColumnStyleFinalVelocity";
            this.textBoxColumnStyleFinalVelocity.Comparer = null;
            this.textBoxColumnStyleFinalVelocity.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleFinalVelocity.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleFinalVelocity.DataStyle.TextAlignment = ContentAlignment.MiddleRight;
            this.textBoxColumnStyleFinalVelocity.DataStyle.UnitType = "Velocity";
            this.textBoxColumnStyleFinalVelocity.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyleFinalVelocity.MappingName = "FinalVelocity";
            this.textBoxColumnStyleFinalVelocity.Width = 60;
            // 
            // ProfileListPanel
            // 
            this.Controls.Add(this.profileList);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProfileListPanel";
            this.Size = new System.Drawing.Size(1419, 760);
            ((System.ComponentModel.ISupportInitialize)(this.profileList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #endregion
    }
}
