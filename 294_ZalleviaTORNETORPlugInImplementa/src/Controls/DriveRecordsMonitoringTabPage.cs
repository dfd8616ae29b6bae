/*
 * Shows the drive-record monitoring grid for one axis, with a header row followed by one row per
 * position table item. Columns are added in a fixed order, and the hard-coded column numbers 6, 7
 * and 8 depend on it; InitSP then sets translation identifiers as captions. InitializeGrid locks
 * the two monitoring check box columns on Position rows and subscribes to DisplayEnable and
 * ControlType changes to redo that lock. It also gives the tolerance unit column per-row models,
 * and CleanupGrid detaches the handlers. Pressing space on a monitoring cell of a row whose
 * DisplayEnable is false fills in defaults and switches the row to Force.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PositionTableParameterCommands;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Utilities;
using SourceGrid2.Cells.Real;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// DriveRecordsMonitoringTabPage class.
    /// </summary>
    public class DriveRecordsMonitoringTabPage : DriveRecordsTabPage
    {
        #region Column styles

        /// <summary>
        /// The column styles are kept as fields so that InitSP can replace the placeholder captions
        /// set in InitializeColumns.
        /// </summary>
        CheckBoxColumnStyle checkBoxColumnStyleActive;
        private SetpointColumnStyle setpointColumnStyleSetPoint;
        private ControlTypeUnitColumnStyle controlTypeUnitColumnStyleSetPointUnit;
        ComboBoxColumnStyle comboBoxColumnStyleQualityClass;
        private ToleranceColumnStyle toleranceColumnStyleTolerance;
        ControlTypeUnitColumnStyle controlTypeUnitColumnStyleToleranceUnit;
        CheckBoxColumnStyle checkBoxColumnStyleVelocityMonitoring;
        CheckBoxColumnStyle checkBoxColumnStylePositionMonitoring;
        TextBoxColumnStyle textBoxColumnStyleComment;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DriveRecordsMonitoringTabPage class.
        /// </summary>
        public DriveRecordsMonitoringTabPage()
        {
            InitializeComponent();
            InitializeColumns();

            InitColumnAllowResizeWidth();
            GridHelpInfo.Bookmark = "DriveRecordsPageMonitoringGrid";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, while the base call
            // runs in both cases.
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

        #region Implementation

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Adds the columns in display order: active, set point, set point unit, quality class,
        /// tolerance, tolerance unit, velocity monitoring, position monitoring, comment. The fixed
        /// column numbers 6, 7 and 8 used in InitializeGrid, UpdateForceColumns and OnGridKeyPress
        /// depend on this order.
        /// </summary>
        private void InitializeColumns()
        {
            checkBoxColumnStyleActive = base.CreateActiveColumnStyle();
            AddColumnStyle(checkBoxColumnStyleActive);

            setpointColumnStyleSetPoint = base.CreateSetPointColumnStyle();
            AddColumnStyle(setpointColumnStyleSetPoint);

            controlTypeUnitColumnStyleSetPointUnit = base.CreateSetPointUnitColumnStyle();
            AddColumnStyle(controlTypeUnitColumnStyleSetPointUnit);

            this.comboBoxColumnStyleQualityClass = new ComboBoxColumnStyle();
            this.comboBoxColumnStyleQualityClass.Caption = "QualityClass";
            this.comboBoxColumnStyleQualityClass.DataStyle.Mode = ComboBoxCellStyle.Behavior.DropDownList;
            this.comboBoxColumnStyleQualityClass.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.comboBoxColumnStyleQualityClass.DisplayEnableMapping = "DisplayEnable";
            this.comboBoxColumnStyleQualityClass.HeaderStyle.WordWrap = true;
            this.comboBoxColumnStyleQualityClass.MappingName = "QualityClass";
            this.comboBoxColumnStyleQualityClass.Translate = true;
            this.comboBoxColumnStyleQualityClass.Width = 75;
            AddColumnStyle(comboBoxColumnStyleQualityClass);

            this.toleranceColumnStyleTolerance = new ToleranceColumnStyle();
            this.toleranceColumnStyleTolerance.Caption = "Tolerance";
            this.toleranceColumnStyleTolerance.DataStyle.RightBorderVisible = false;
            this.toleranceColumnStyleTolerance.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.toleranceColumnStyleTolerance.DisplayEnableMapping = "DisplayEnable";
            this.toleranceColumnStyleTolerance.HeaderStyle.RightBorderVisible = false;
            this.toleranceColumnStyleTolerance.HeaderStyle.WordWrap = true;
            this.toleranceColumnStyleTolerance.MappingName = "Tolerance.Position";
            this.toleranceColumnStyleTolerance.Width = 75;
            AddColumnStyle(toleranceColumnStyleTolerance);

            // The read-only tolerance unit column shares the Tolerance.Position mapping with the
            // tolerance column; InitializeGrid replaces its visual models row by row.
            this.controlTypeUnitColumnStyleToleranceUnit = new ControlTypeUnitColumnStyle();
            this.controlTypeUnitColumnStyleToleranceUnit.Caption = "";
            this.controlTypeUnitColumnStyleToleranceUnit.DisplayEnableMapping = "DisplayEnable";
            this.controlTypeUnitColumnStyleToleranceUnit.Editable = false;
            this.controlTypeUnitColumnStyleToleranceUnit.MappingName = "Tolerance.Position";
            this.controlTypeUnitColumnStyleToleranceUnit.Width = 30;
            AddColumnStyle(controlTypeUnitColumnStyleToleranceUnit);

            this.checkBoxColumnStyleVelocityMonitoring = new CheckBoxColumnStyle();
            this.checkBoxColumnStyleVelocityMonitoring.Caption = "VelocityMonitoring";
            this.checkBoxColumnStyleVelocityMonitoring.DisplayEnableMapping = "DisplayEnable";
            this.checkBoxColumnStyleVelocityMonitoring.HeaderStyle.WordWrap = true;
            this.checkBoxColumnStyleVelocityMonitoring.MappingName = "VelocityMonitoring";
            this.checkBoxColumnStyleVelocityMonitoring.Width = 80;
            AddColumnStyle(checkBoxColumnStyleVelocityMonitoring);

            this.checkBoxColumnStylePositionMonitoring = new CheckBoxColumnStyle();
            this.checkBoxColumnStylePositionMonitoring.Caption = "PositionMonitoring";
            this.checkBoxColumnStylePositionMonitoring.DisplayEnableMapping = "DisplayEnable";
            this.checkBoxColumnStylePositionMonitoring.HeaderStyle.WordWrap = true;
            this.checkBoxColumnStylePositionMonitoring.MappingName = "PositionMonitoring";
            this.checkBoxColumnStylePositionMonitoring.Width = 80;
            AddColumnStyle(checkBoxColumnStylePositionMonitoring);

            textBoxColumnStyleComment = CreateCommentColumnStyle();
            AddColumnStyle(textBoxColumnStyleComment);
        }

        /// <summary>
        /// Locks columns 7 and 8 of a data row when its control type is Position and unlocks them
        /// for any other type; the flag is true exactly for Position. The header row and rows past
        /// the end are ignored. For example, row 2 reads PositionTable[1], and a Force type unlocks
        /// both cells.
        /// </summary>
        private void UpdateForceColumns(int row)
        {
            if ((row > 0) && (row < RowsCount))
            {
                CMAXVarsT.ControlTypeEnum controlType = Params.CMAX.Axis[AxisIndex].PositionTable[row - 1].ControlType.Value;

                // if ControlType is Position, the monitoring columns need to be disabled
                bool isVelocityOptimizedDriveProfile = (controlType == CMAXVarsT.ControlTypeEnum.Position);
                this.LockCell(row, 7, isVelocityOptimizedDriveProfile);
                this.LockCell(row, 8, isVelocityOptimizedDriveProfile);
            }
        }

        #endregion

        /// <summary>
        /// Runs after the base setup and replaces the placeholder captions with translation
        /// identifiers; both unit columns share the same unit caption.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            checkBoxColumnStyleActive.Caption = Translations.DriveRecordsActiveCaption.ID;
            this.setpointColumnStyleSetPoint.Caption = Translations.DriveRecordsSetPointCaption.ID;
            this.controlTypeUnitColumnStyleSetPointUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
            comboBoxColumnStyleQualityClass.Caption = Translations.DriveRecordsQualityClassCaption.ID;
            this.toleranceColumnStyleTolerance.Caption = Translations.DriveRecordsToleranceCaption.ID;
            this.controlTypeUnitColumnStyleToleranceUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
            this.checkBoxColumnStyleVelocityMonitoring.Caption = Translations.DriveRecordsVelocityMonitoringCaption.ID;
            this.checkBoxColumnStylePositionMonitoring.Caption = Translations.DriveRecordsPositionMonitoringCaption.ID;
            textBoxColumnStyleComment.Caption = Translations.DriveRecordsCommentCaption.ID;
        }

        /// <summary>
        /// Runs this page's grid cleanup, which detaches the handlers, before the base class
        /// cleanup runs.
        /// </summary>
        protected override void CleanupSP()
        {
            CleanupGrid();

            base.CleanupSP();
        }

        /// <summary>
        /// Must mirror InitializeGrid's two subscriptions per item; a new delegate still removes
        /// the handler because delegates for the same method on the same instance compare equal.
        /// </summary>
        protected override void CleanupGrid()
        {
            base.CleanupGrid();

            // remove event handlers:
            for (int r = 0; r < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); r++)
            {
                Params.CMAX.Axis[AxisIndex].PositionTable[r].DisplayEnable.ValueChanged -= new EventHandler(DisplayEnable_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[r].ControlType.ValueChanged -= new EventHandler(ControlType_ValueChanged);
            }
        }

        protected override void InitializeGrid()
        {
 	        base.InitializeGrid();

            // Sets the lock state of every data row from 1 to RowsCount - 1 from the current
            // control types before any handler is attached.
            for (int i = 0; i < this.RowsCount - 1; i++)
            {
                UpdateForceColumns(i + 1);
            }

            // install event handlers:
            for (int r = 0; r < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); r++)
            {
                Params.CMAX.Axis[AxisIndex].PositionTable[r].DisplayEnable.ValueChanged += new EventHandler(DisplayEnable_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[r].ControlType.ValueChanged += new EventHandler(ControlType_ValueChanged);
            }

            // install custom models:
            VModelText toleranceUnitModel = GetVisualModel(1, 6) as VModelText;
            // Row 1's existing tolerance unit model is the template for each row's
            // ToleranceUnitVModel. If it is not a VModelText, column 6 keeps the models it was
            // built with.
            if (toleranceUnitModel != null)
            {
                for (int rowIndex = 1; rowIndex < this.RowsCount; rowIndex++)
                {
                    SetVisualModel(rowIndex, 6, new ToleranceUnitVModel(this.ServiceProvider, this.AxisIndex, this.positionTableParameterManager, toleranceUnitModel));
                }
            }
        }

        /// <summary>
        /// Pressing space with exactly one selected cell in column 7 or 8 acts only when that row's
        /// DisplayEnable is false. It then asks the manager to set defaults for the row, passing
        /// the variable name bound to the cell, and sets the control type to Force. Because Force
        /// is not Position, UpdateForceColumns would then unlock both monitoring columns. Other
        /// keys, multi-cell selections and rows whose DisplayEnable is true are left untouched
        /// here.
        /// </summary>
        protected override void OnGridKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                if (GridSelection.GetCells().Count == 1 && (GridSelection.ContainsColumn(7) || GridSelection.ContainsColumn(8)))
                {
                    int rowIndex = GridSelection[0].GetCellsPositions()[0].Row;
                    int columnIndex = GridSelection[0].GetCellsPositions()[0].Column;

                    // Row 0 is the header; for data rows, grid row rowIndex maps to
                    // PositionTable[rowIndex - 1].
                    if (rowIndex > 0)
                    {
                        CMAXVarsT.ITypePositionTableItemT item = Params.CMAX.Axis[AxisIndex].PositionTable[rowIndex - 1];
                        if (item.DisplayEnable.Value == false)
                        {
                            // Both column checks perform the same two steps, and with a single
                            // selected cell only one of them can match.
                            if (GridSelection.ContainsColumn(7))
                            {
                                positionTableParameterManager.SetDefaultsForRowIfRequired(item, GetDataCell(rowIndex, columnIndex).Variable.Name);
                                item.ControlType.Value = CMAXVarsT.ControlTypeEnum.Force;
                            }

                            if (GridSelection.ContainsColumn(8))
                            {
                                positionTableParameterManager.SetDefaultsForRowIfRequired(item, GetDataCell(rowIndex, columnIndex).Variable.Name);
                                item.ControlType.Value = CMAXVarsT.ControlTypeEnum.Force;
                            }
                        }
                    }
                }
            }
        }

        #region Event handling methods

        /// <summary>
        /// GetRowIndex returns -1 when the sender is not found in the table; otherwise adding 1
        /// gives the grid row, whose lock state is recomputed.
        /// </summary>
        private void DisplayEnable_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateForceColumns(rowIndex + 1);
            }
        }

        /// <summary>
        /// A control type change is the only input to UpdateForceColumns, so the monitoring columns
        /// relock or unlock for that row.
        /// </summary>
        private void ControlType_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateForceColumns(rowIndex + 1);
            }
        }

        #endregion
    }
}
