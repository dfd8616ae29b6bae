/*
 * Builds and maintains the grid page for the position table of one CMAX axis. The constructor adds
 * eight column styles in a fixed order, and InitSP then replaces their placeholder captions with
 * translation IDs. InitializeGrid gives each data row a filtered step-condition combo box and
 * hooks the row's DisplayEnable, DriveProfile and StepCondition change events. Each of those
 * events leads to UpdateStepConditionColumns, which locks or unlocks the preselection and
 * condition-locked cells and picks the preselection number format from the row's step condition.
 * Grid row r shows PositionTable[r - 1], and row 0 is never mapped; CleanupGrid detaches the same
 * handlers that InitializeGrid attached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SourceGrid2.Cells.Virtual;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Control.Cells;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Tabpage for position switching.
    /// </summary>
    public class DriveRecordsRecordSwitchingTabPage : DriveRecordsTabPage
    {
        #region Fields.
        /// <summary>
        /// Column styles are kept as fields so InitSP can later replace their captions. The first
        /// three and the comment column come from base factory methods; the rest are configured in
        /// InitializeColumns.
        /// </summary>
        private CheckBoxColumnStyle checkBoxColumnStyleActive;
        private SetpointColumnStyle setpointColumnStyleSetPoint;
        private ControlTypeUnitColumnStyle controlTypeUnitColumnStyleSetPointUnit;
        private CheckBoxColumnStyle checkBoxColumnStyleConditionLocked;
        private ComboBoxColumnStyle comboBoxColumnStyleStepCondition;
        private PreselectionColumnStyle preselectionColumnStylePreselection;
        private PreselectionUnitColumnStyle preselectionUnitColumnStylePreselectionUnit;
        private TextBoxColumnStyle textBoxColumnStyleComment;
        /// <summary>
        /// Designer container, created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region Constructor.
        /// <summary>
        /// Initializes a new instance of the DriveRecordsRecordSwitchingTabPage class.
        /// </summary>
        public DriveRecordsRecordSwitchingTabPage()
            : base()
        {
            // Needed for VS3.
            InitializeComponent();

            // initialize grid
            InitializeColumns();
            // Called only after every column style has been added by InitializeColumns.
            this.InitColumnAllowResizeWidth();

            // Seitenhilfe.
            GridHelpInfo.Bookmark = "DriveRecordsPageSwitchingGrid";
        }
        #endregion

        #region Methods.
        /// <summary>
        /// Dispose resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose and not during
            // finalization; the base call runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Needed for VSDesigner.
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Initialisierung der Spalten.
        /// <summary>
        /// Initialize columns.
        /// </summary>
        private void InitializeColumns()
        {
            // The order of these AddColumnStyle calls fixes the column positions. The literal
            // indices 4, 5 and 6 used in UpdateStepConditionColumns and InitializeGrid address the
            // condition-locked, step-condition and preselection cells, so reordering these calls
            // would lock or reformat the wrong cells.
            checkBoxColumnStyleActive = CreateActiveColumnStyle();
            AddColumnStyle(checkBoxColumnStyleActive);

            setpointColumnStyleSetPoint = CreateSetPointColumnStyle();
            AddColumnStyle(setpointColumnStyleSetPoint);

            controlTypeUnitColumnStyleSetPointUnit = CreateSetPointUnitColumnStyle();
            AddColumnStyle(controlTypeUnitColumnStyleSetPointUnit);

            // ConditionLocked.
            checkBoxColumnStyleConditionLocked = new CheckBoxColumnStyle();
            // The literal caption is only a placeholder; InitSP overwrites it with a translation
            // ID.
            checkBoxColumnStyleConditionLocked.Caption = "ConditionLocked";
            // Points at the record's DisplayEnable member, the same value whose change fires
            // DisplayEnable_ValueChanged.
            checkBoxColumnStyleConditionLocked.DisplayEnableMapping = "DisplayEnable";
            checkBoxColumnStyleConditionLocked.HeaderStyle.WordWrap = true;
            checkBoxColumnStyleConditionLocked.MappingName = "ConditionLocked";
            checkBoxColumnStyleConditionLocked.Width = 70;
            AddColumnStyle(checkBoxColumnStyleConditionLocked);

            // StepCondition.
            comboBoxColumnStyleStepCondition = new ComboBoxColumnStyle();
            comboBoxColumnStyleStepCondition.Caption = "StepCondition";
            // DropDownList allows only listed entries; the list for each row is supplied later by
            // the FilteredDModelComboBox set in InitializeGrid.
            comboBoxColumnStyleStepCondition.DataStyle.Mode = ComboBoxCellStyle.Behavior.DropDownList;
            comboBoxColumnStyleStepCondition.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            comboBoxColumnStyleStepCondition.DisplayEnableMapping = "DisplayEnable";
            comboBoxColumnStyleStepCondition.HeaderStyle.WordWrap = true;
            comboBoxColumnStyleStepCondition.MappingName = "StepCondition";
            // The combo entries are shown translated rather than as raw values.
            comboBoxColumnStyleStepCondition.Translate = true;
            comboBoxColumnStyleStepCondition.Width = 100;
            AddColumnStyle(comboBoxColumnStyleStepCondition);

            // Preselection.
            preselectionColumnStylePreselection = new PreselectionColumnStyle();
            preselectionColumnStylePreselection.Caption = "Preselection";
            // The right border is hidden on the data and header cells so that the preselection
            // value and the unit column that follows it read as one field.
            preselectionColumnStylePreselection.DataStyle.RightBorderVisible = false;
            preselectionColumnStylePreselection.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            preselectionColumnStylePreselection.DisplayEnableMapping = "DisplayEnable";
            preselectionColumnStylePreselection.HeaderStyle.RightBorderVisible = false;
            preselectionColumnStylePreselection.HeaderStyle.WordWrap = true;
            // Bound to Preselection.Time; the unit column below maps the same member and only
            // displays its unit.
            preselectionColumnStylePreselection.MappingName = "Preselection.Time";
            preselectionColumnStylePreselection.Width = 100;
            AddColumnStyle(preselectionColumnStylePreselection);

            // time unit.
            preselectionUnitColumnStylePreselectionUnit = new PreselectionUnitColumnStyle();
            // An empty caption until InitSP sets the shared unit caption.
            preselectionUnitColumnStylePreselectionUnit.Caption = "";
            preselectionUnitColumnStylePreselectionUnit.DisplayEnableMapping = "DisplayEnable";
            // Read-only because it only shows the unit of the value edited in the preselection
            // column.
            preselectionUnitColumnStylePreselectionUnit.Editable = false;
            preselectionUnitColumnStylePreselectionUnit.MappingName = "Preselection.Time";
            preselectionUnitColumnStylePreselectionUnit.Translate = true;
            preselectionUnitColumnStylePreselectionUnit.Width = 40;
            AddColumnStyle(preselectionUnitColumnStylePreselectionUnit);

            // Comment.
            textBoxColumnStyleComment = CreateCommentColumnStyle();
            AddColumnStyle(textBoxColumnStyleComment);
        }

        /// <summary>
        /// Re-applies the lock state and the preselection format for a single grid row from that
        /// row's current step condition; called once per row at grid setup and again from each
        /// change handler.
        /// </summary>
        private void UpdateStepConditionColumns(int row)
        {
            // Row 0 and rows at or beyond RowsCount are ignored. Grid row r maps to
            // PositionTable[r - 1], so for example row 3 reads table entry 2.
            if (row > 0 && row < this.RowsCount)
            {
                //
                // Preselection depending on step condition
                //
                CMAXVarsT.StepConditionEnum stepCondition = Params.CMAX.Axis[AxisIndex].PositionTable[row - 1].StepCondition.Value;
                bool stepConditionIsNo = (stepCondition == CMAXVarsT.StepConditionEnum.No);
                // A step condition of No locks the preselection cell in column 6; the same flag
                // later locks the condition-locked cell in column 4, and any other condition
                // unlocks both.
                this.LockCell(row, 6, stepConditionIsNo);

                // Update Preselection unit type
                UnitTypeTable unitTypeTable = (UnitTypeTable)((IServiceProvider)this.ServiceProvider).GetService(typeof(UnitTypeTable));
                // The preselection cell is formatted in the unit that matches the condition: time
                // for Stop, Time and MC, the axis position unit for the four position and stroke
                // cases, and the axis force unit for Force. Any other value, including No, leaves
                // the previous formats in place, and for No the cell is locked anyway.
                switch (stepCondition)
                {
                    case CMAXVarsT.StepConditionEnum.Stop:
                    case CMAXVarsT.StepConditionEnum.Time:
                    case CMAXVarsT.StepConditionEnum.MC:
                        ((VModelText)((CellVirtual)this.GetDataCell(row, 6)).VisualModel).DisplayFormat = unitTypeTable["Time"].DisplayFormat;
                        ((VModelText)((CellVirtual)this.GetDataCell(row, 6)).VisualModel).EditFormat = unitTypeTable["Time"].EditFormat;
                        break;
                    case CMAXVarsT.StepConditionEnum.Position:
                    case CMAXVarsT.StepConditionEnum.Stroke:
                    case CMAXVarsT.StepConditionEnum.StrokeAfterForce:
                    case CMAXVarsT.StepConditionEnum.PositionAtForce:
                        ((VModelText)((CellVirtual)this.GetDataCell(row, 6)).VisualModel).DisplayFormat = unitTypeTable[UnitTypeManager.GetPositionUnitType(AxisIndex)].DisplayFormat;
                        ((VModelText)((CellVirtual)this.GetDataCell(row, 6)).VisualModel).EditFormat = unitTypeTable[UnitTypeManager.GetPositionUnitType(AxisIndex)].EditFormat;
                        break;
                    case CMAXVarsT.StepConditionEnum.Force:
                        ((VModelText)((CellVirtual)this.GetDataCell(row, 6)).VisualModel).DisplayFormat = unitTypeTable[UnitTypeManager.GetForceUnitType(AxisIndex)].DisplayFormat;
                        ((VModelText)((CellVirtual)this.GetDataCell(row, 6)).VisualModel).EditFormat = unitTypeTable[UnitTypeManager.GetForceUnitType(AxisIndex)].EditFormat;
                        break;                    
                }
         
                //
                // Condition locked depending on step condition
                //
                this.LockCell(row, 4, stepConditionIsNo);
            }
        }
        #endregion

        #region Initialisierung der Seite.
        /// <summary>
        /// Initialize shared part of page.
        /// </summary>
        protected override void InitSP()
        {
            // The base initialization runs first. The literal captions set in InitializeColumns
            // are only placeholders until they are replaced here by translation IDs.
            base.InitSP();

            checkBoxColumnStyleActive.Caption = Translations.DriveRecordsActiveCaption.ID;
            setpointColumnStyleSetPoint.Caption = Translations.DriveRecordsSetPointCaption.ID;
            controlTypeUnitColumnStyleSetPointUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
            checkBoxColumnStyleConditionLocked.Caption = Translations.DriveRecordsConditionLockedCaption.ID;
            comboBoxColumnStyleStepCondition.Caption = Translations.DriveRecordsStepConditionCaption.ID;
            preselectionColumnStylePreselection.Caption = Translations.DriveRecordsPreselectionCaption.ID;
            preselectionUnitColumnStylePreselectionUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
            textBoxColumnStyleComment.Caption = Translations.DriveRecordsCommentCaption.ID;
        }

        /// <summary>
        /// Cleanup shared part of page.
        /// </summary>
        protected override void CleanupSP()
        {
            // The grid cleanup, which detaches the table event handlers, runs before the base
            // cleanup.
            this.CleanupGrid();
            base.CleanupSP();
        }
        #endregion

        #region Cleanup
        /// <summary>
        /// Cleanup grid.
        /// </summary>
        protected override void CleanupGrid()
        {
            base.CleanupGrid();

            // Removes exactly the three handlers that InitializeGrid added to each table entry. A
            // new delegate for the same method on this instance compares equal to the attached
            // one, so removal works. Left attached, the table entries would keep referencing this
            // page and keep updating its grid after cleanup.
            for (int row = 0; row < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); row++)
            {
                Params.CMAX.Axis[AxisIndex].PositionTable[row].DisplayEnable.ValueChanged -= new EventHandler(DisplayEnable_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[row].DriveProfile.ValueChanged -= new EventHandler(DriveProfile_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[row].StepCondition.ValueChanged -= new EventHandler(StepCondition_ValueChanged);
            }
        }
        #endregion

        #region Initialisierung des Grids.
        /// <summary>
        /// Initialize grid.
        /// </summary>
        protected override void InitializeGrid()
        {
            // The base builds the rows first, so the cells addressed below exist.
            base.InitializeGrid();

            // DataModel of cells of StepCondition column.
            for (int row = 0; row < this.RowsCount - 1; row++)
            {
                // Here row is the zero-based table index, so row + 1 is the grid row. Locks and
                // formats are applied once up front, before any change event has fired.
                UpdateStepConditionColumns(row + 1);

                // Each step-condition cell gets its own combo model, whose entries pass through a
                // StepConditionFilter built for this axis and the zero-based table entry.
                SetDataModel(
                    row + 1,
                    5,
                    new FilteredDModelComboBox(typeof(int), new StepConditionFilter(AxisIndex, row))
                        );
            }

            // Register events.
            for (int row = 0; row < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); row++)
            {
                // Registration runs over PositionTable.GetCount() entries, the same bound
                // CleanupGrid uses when removing the handlers.
                Params.CMAX.Axis[AxisIndex].PositionTable[row].DisplayEnable.ValueChanged += new EventHandler(DisplayEnable_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[row].DriveProfile.ValueChanged += new EventHandler(DriveProfile_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[row].StepCondition.ValueChanged += new EventHandler(StepCondition_ValueChanged);
            }
        }
        #endregion
        #endregion

        #region Event handling.
        /// <summary>
        /// GetRowIndex maps the sender back to its zero-based table index, or to -1 when it belongs
        /// to no entry; adding 1 converts it to the grid row.
        /// </summary>
        private void DisplayEnable_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateStepConditionColumns(rowIndex + 1);
            }
        }

        /// <summary>
        /// A drive-profile change runs the same row update as the other two handlers.
        /// </summary>
        private void DriveProfile_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateStepConditionColumns(rowIndex + 1);
            }
        }

        /// <summary>
        /// A step-condition change alters the lock state and unit format, so the row is refreshed
        /// as soon as the value changes.
        /// </summary>
        private void StepCondition_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateStepConditionColumns(rowIndex + 1);
            }
        }
        #endregion
    }
}
