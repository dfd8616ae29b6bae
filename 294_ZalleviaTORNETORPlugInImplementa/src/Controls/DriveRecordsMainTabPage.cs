/*
 * Shows the main drive-record grid for one axis, with a header row followed by one row per
 * position table item. The constructor adds the column styles in a fixed order, and the hard-coded
 * column numbers 2, 3, 7 and 8 depend on that order. InitSP later swaps the placeholder captions
 * for translation identifiers. InitializeGrid subscribes to four value-change events on each item,
 * installs per-row combo box and unit models, and sets whether columns 7 and 8 are locked;
 * CleanupGrid detaches the same handlers. After a column 7 edit, a zero force velocity on an
 * initialized force row sends an asynchronous warning command.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells.Real;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PositionTableParameterCommands;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Utilities;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// DriveRecordsMainTabPage class.
    /// </summary>
    public class DriveRecordsMainTabPage : DriveRecordsTabPage
    {
        #region Column styles

        /// <summary>
        /// The column styles are kept as fields so that InitSP can replace the placeholder captions
        /// set in InitializeColumns after construction.
        /// </summary>
        CheckBoxColumnStyle checkBoxColumnStyleActive;
        /// <summary>
        /// ComboBoxColumnStyle for ControlType.
        /// </summary>
        ComboBoxColumnStyle comboBoxColumnStyleControlType;
        /// <summary>
        /// ComboBoxColumnStyle for DriveProfile.
        /// </summary>
        ComboBoxColumnStyle comboBoxColumnStyleDriveProfile;
        /// <summary>
        /// ComboBoxColumnStyle for Reference.
        /// </summary>
        ComboBoxColumnStyle comboBoxColumnStyleReference;
        /// <summary>
        /// The set point and set point unit styles come from the base class factory methods, the
        /// same ones the monitoring page uses.
        /// </summary>
        private SetpointColumnStyle setpointColumnStyleSetPoint;
        private ControlTypeUnitColumnStyle controlTypeUnitColumnStyleSetPointUnit;
        private VelocityColumnStyle velocityColumnStyleVelocity;
        private UnitColumnStyle unitColumnStyleVelocityUnit;
        TextBoxColumnStyle textBoxColumnStyleComment;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DriveRecordsMainTabPage class.
        /// </summary>
        public DriveRecordsMainTabPage()
        {
            // InitializeColumns must run first because it creates unitColumnStyleVelocityUnit and
            // leaves its UnitType null; the line below then fills in the unit type for this axis.
            InitializeComponent();
            InitializeColumns();

            // set velocity unit in other control:
            unitColumnStyleVelocityUnit.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);

	        InitColumnAllowResizeWidth();
		    GridHelpInfo.Bookmark = "DriveRecordsPageRecordsGrid";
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
        /// Runs after the base setup and replaces the placeholder captions from InitializeColumns
        /// with translation identifiers; both unit columns share the same unit caption.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // set column headlines
            checkBoxColumnStyleActive.Caption = Translations.DriveRecordsActiveCaption.ID;
            comboBoxColumnStyleControlType.Caption = Translations.DriveRecordsControlTypeCaption.ID;
            comboBoxColumnStyleDriveProfile.Caption = Translations.DriveRecordsDriveProfileCaption.ID;
            comboBoxColumnStyleReference.Caption = Translations.DriveRecordsReferenceCaption.ID;
            this.setpointColumnStyleSetPoint.Caption = Translations.DriveRecordsSetPointCaption.ID;
            this.controlTypeUnitColumnStyleSetPointUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
            this.velocityColumnStyleVelocity.Caption = Translations.DriveRecordsVelocityCaption.ID;
            this.unitColumnStyleVelocityUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
            textBoxColumnStyleComment.Caption = Translations.DriveRecordsCommentCaption.ID;
        }

        /// <summary>
        /// Runs this page's grid cleanup, which detaches the value-change handlers, before the base
        /// class cleanup runs.
        /// </summary>
        protected override void CleanupSP()
        {
            CleanupGrid();

            base.CleanupSP();
        }

        /// <summary>
        /// Must mirror the subscriptions made in InitializeGrid, so each item loses all four
        /// handlers. Removing with a new delegate works because delegates for the same method on
        /// the same instance compare equal. A handler left attached keeps this page reachable from
        /// the position table and keeps it relocking cells.
        /// </summary>
        protected override void CleanupGrid()
        {
            base.CleanupGrid();

            // remove event handlers:
            for (int r = 0; r < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); r++)
            {
                Params.CMAX.Axis[AxisIndex].PositionTable[r].DisplayEnable.ValueChanged -= new EventHandler(DisplayEnable_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[r].ControlType.ValueChanged -= new EventHandler(ControlType_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[r].DriveProfile.ValueChanged -= new EventHandler(DriveProfile_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[r].StepCondition.ValueChanged -= new EventHandler(StepCondition_ValueChanged);
            }
        }

        /// <summary>
        /// Row 0 is the header, so grid row r shows PositionTable[r - 1]. The handler loop below
        /// uses table indices 0 to count - 1, while the model loops use grid rows 1 to RowsCount -
        /// 1.
        /// </summary>
        protected override void InitializeGrid()
        {
            base.InitializeGrid();

            // install event handlers:
            for (int r = 0; r < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); r++)
            {
                Params.CMAX.Axis[AxisIndex].PositionTable[r].DisplayEnable.ValueChanged += new EventHandler(DisplayEnable_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[r].ControlType.ValueChanged += new EventHandler(ControlType_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[r].DriveProfile.ValueChanged += new EventHandler(DriveProfile_ValueChanged);
                Params.CMAX.Axis[AxisIndex].PositionTable[r].StepCondition.ValueChanged += new EventHandler(StepCondition_ValueChanged);
            }

	        // install custom models:
			FilteredDModelComboBox FilteredDModelComboBoxControlType = new FilteredDModelComboBox(typeof(Int32), new ControlTypeFilter(this.AxisIndex));
			// All rows share one control-type model because its filter depends only on the axis;
			// column 2 is the control type column.
			for (int r = 1; r < this.RowsCount; r++)
			{
				SetDataModel(r, 2, FilteredDModelComboBoxControlType); // control type
			}

			// Each row gets its own drive profile model because the filter receives that row's
			// table index; for example, grid row 3 gets DriveProfileFilter(axis, 2).
			for (int rowIndex = 1; rowIndex < this.RowsCount; rowIndex++)
			{
				SetDataModel(rowIndex, 3, new FilteredDModelComboBox(typeof(Int32), new DriveProfileFilter(this.AxisIndex, rowIndex - 1))); // drive profile
			}

            // Row 1's existing velocity unit model is the template for every row's
            // VelocityUnitVModel. If it is not a VModelText, or there are no data rows, column 8
            // keeps the models it was built with.
            VModelText velocityUnitModel = GetVisualModel(1, 8) as VModelText;
            if (velocityUnitModel != null)
            {
                for (int rowIndex = 1; rowIndex < this.RowsCount; rowIndex++)
                {
                    SetVisualModel(rowIndex, 8, new VelocityUnitVModel(this.ServiceProvider, this.AxisIndex, this.positionTableParameterManager, velocityUnitModel));
                }
            }

            // rowIndex runs from 0 to RowsCount - 2 and is passed as rowIndex + 1, so every data
            // row from 1 to RowsCount - 1 gets its lock state from the current values.
            for (int rowIndex = 0; rowIndex < this.RowsCount - 1; rowIndex++)
            {
                UpdateDriveProfileColumns(rowIndex + 1);
            }
        }

        /// <summary>
        /// Only edits in column 7 are checked, and the header row maps to index -1 and returns. The
        /// warning needs all three conditions: a force velocity of exactly 0, an initialized item,
        /// and control type Force. The message box is requested through the service provider as a
        /// command rather than being shown here.
        /// </summary>
        protected override void AfterCellValidated(Cell cell)
        {
            if (cell.Column == 7)
            {
                int posTableIndex = cell.Row - 1;
                if (posTableIndex == -1)
                    return; //return for the header row
                CMAXVarsT.ITypePositionTableItemT processBlock = Params.CMAX.Axis[AxisIndex].PositionTable[posTableIndex];
                if (processBlock.Velocity.Force.Value == 0 && processBlock.Initialized.Value && processBlock.ControlType.Value == CMAXVarsT.ControlTypeEnum.Force)
                {
                    MessageBoxCommandEventArgs e = new MessageBoxCommandEventArgs(
                        Translations.MessageBoxForceVelocityNullWarning.ID,
                        Translations.MessageBoxForceVelocityNullWarningTitle.ID,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                    ServiceProvider.SendCommand("ShowMessageBoxAsyncCommand", e);
                }
            }
        }

        /// <summary>
        /// Adds the columns in display order: active, control type, drive profile, reference, set
        /// point, set point unit, velocity, velocity unit, comment. InitializeGrid,
        /// AfterCellValidated and UpdateDriveProfileColumns use the fixed column numbers 2, 3, 7
        /// and 8, which depend on this order, so inserting or reordering styles means updating
        /// them. The captions set here are placeholders that InitSP replaces.
        /// </summary>
        private void InitializeColumns()
        {
            checkBoxColumnStyleActive = base.CreateActiveColumnStyle();
            AddColumnStyle(checkBoxColumnStyleActive);

            this.comboBoxColumnStyleControlType = new ComboBoxColumnStyle();
            this.comboBoxColumnStyleControlType.Caption = "ControlType";
            this.comboBoxColumnStyleControlType.DataStyle.Mode = ComboBoxCellStyle.Behavior.DropDownList;
            this.comboBoxColumnStyleControlType.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.comboBoxColumnStyleControlType.DisplayEnableMapping = "DisplayEnable";
            this.comboBoxColumnStyleControlType.HeaderStyle.WordWrap = true;
            this.comboBoxColumnStyleControlType.MappingName = "ControlType";
            this.comboBoxColumnStyleControlType.Translate = true;
            this.comboBoxColumnStyleControlType.Width = 75;
            AddColumnStyle(comboBoxColumnStyleControlType);

            this.comboBoxColumnStyleDriveProfile = new ComboBoxColumnStyle();
            this.comboBoxColumnStyleDriveProfile.Caption = "DriveProfile";
            this.comboBoxColumnStyleDriveProfile.DataStyle.Mode = ComboBoxCellStyle.Behavior.DropDownList;
            this.comboBoxColumnStyleDriveProfile.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.comboBoxColumnStyleDriveProfile.DisplayEnableMapping = "DisplayEnable";
            this.comboBoxColumnStyleDriveProfile.MappingName = "DriveProfile";
            this.comboBoxColumnStyleDriveProfile.Translate = true;
            this.comboBoxColumnStyleDriveProfile.Width = 85;
            AddColumnStyle(comboBoxColumnStyleDriveProfile);

            this.comboBoxColumnStyleReference = new ComboBoxColumnStyle();
            this.comboBoxColumnStyleReference.Caption = "Reference";
            this.comboBoxColumnStyleReference.DataStyle.Mode = ComboBoxCellStyle.Behavior.DropDownList;
            this.comboBoxColumnStyleReference.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.comboBoxColumnStyleReference.DisplayEnableMapping = "DisplayEnable";
            this.comboBoxColumnStyleReference.HeaderStyle.WordWrap = true;
            this.comboBoxColumnStyleReference.MappingName = "Reference";
            this.comboBoxColumnStyleReference.Translate = true;
            this.comboBoxColumnStyleReference.Width = 75;
            AddColumnStyle(comboBoxColumnStyleReference);

            setpointColumnStyleSetPoint = base.CreateSetPointColumnStyle();
            AddColumnStyle(setpointColumnStyleSetPoint);

            controlTypeUnitColumnStyleSetPointUnit = base.CreateSetPointUnitColumnStyle();
            base.AddColumnStyle(controlTypeUnitColumnStyleSetPointUnit);

            this.velocityColumnStyleVelocity = new VelocityColumnStyle();
            this.velocityColumnStyleVelocity.Caption = "Velocity";
            this.velocityColumnStyleVelocity.DataStyle.RightBorderVisible = false;
            this.velocityColumnStyleVelocity.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.velocityColumnStyleVelocity.DisplayEnableMapping = "DisplayEnable";
            this.velocityColumnStyleVelocity.HeaderStyle.RightBorderVisible = false;
            this.velocityColumnStyleVelocity.HeaderStyle.WordWrap = true;
            this.velocityColumnStyleVelocity.MappingName = "Velocity.Position";
            this.velocityColumnStyleVelocity.Width = 75;
            AddColumnStyle(velocityColumnStyleVelocity);

            // The velocity column and its unit column both map to Velocity.Position. The unit
            // column is read-only; its unit type is set in the constructor and its per-row models
            // in InitializeGrid.
            this.unitColumnStyleVelocityUnit = new UnitColumnStyle();
            this.unitColumnStyleVelocityUnit.Caption = "";
            this.unitColumnStyleVelocityUnit.DisplayEnableMapping = "DisplayEnable";
            this.unitColumnStyleVelocityUnit.Editable = false;
            this.unitColumnStyleVelocityUnit.MappingName = "Velocity.Position";
            this.unitColumnStyleVelocityUnit.UnitType = null;
            this.unitColumnStyleVelocityUnit.Width = 50;
            AddColumnStyle(unitColumnStyleVelocityUnit);

            textBoxColumnStyleComment = base.CreateCommentColumnStyle();
            AddColumnStyle(textBoxColumnStyleComment);
        }

        /// <summary>
        /// Locks columns 7 and 8 of a grid row only when the control type is Position and the drive
        /// profile is Optimized, and unlocks them otherwise, so each call recomputes the state from
        /// scratch. The range check skips the header row and rows past the end. For example, row 3
        /// reads PositionTable[2], and Position with Optimized locks both cells.
        /// </summary>
        private void UpdateDriveProfileColumns(int row)
        {
            if ((row > 0) && (row < RowsCount))
            {
                CMAXVarsT.ControlTypeEnum controlType = Params.CMAX.Axis[AxisIndex].PositionTable[row - 1].ControlType.Value;
                CMAXVarsT.DriveProfileEnum driveProfile = Params.CMAX.Axis[AxisIndex].PositionTable[row - 1].DriveProfile.Value;

                // if drive profile = VelocityOptimized, velocity and unit column need to be disabled
                bool isVelocityOptimizedDriveProfile = ((int)controlType == (int)CMAXVarsT.ControlTypeEnum.Position) && (driveProfile == CMAXVarsT.DriveProfileEnum.Optimized);

                this.LockCell(row, 7, isVelocityOptimizedDriveProfile);
                this.LockCell(row, 8, isVelocityOptimizedDriveProfile);
            }
        }

        #endregion

        #region Event handling methods

        /// <summary>
        /// GetRowIndex maps the changed parameter back to its table index, with -1 meaning no
        /// match; adding 1 turns the index into the grid row.
        /// </summary>
        private void DisplayEnable_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateDriveProfileColumns(rowIndex + 1);
            }
        }

        /// <summary>
        /// Control type is one of the two inputs to the lock check, so a change recomputes it for
        /// that row.
        /// </summary>
        private void ControlType_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateDriveProfileColumns(rowIndex + 1);
            }
        }

        /// <summary>
        /// Drive profile is the other input to the lock check, so a change recomputes it for that
        /// row.
        /// </summary>
        private void DriveProfile_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateDriveProfileColumns(rowIndex + 1);
            }
        }

        /// <summary>
        /// The lock check does not read the step condition; this handler recomputes the same lock
        /// state as the other handlers.
        /// </summary>
        private void StepCondition_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndex(sender);
            if (rowIndex != -1)
            {
                UpdateDriveProfileColumns(rowIndex + 1);
            }
        }

        #endregion
    }
}
