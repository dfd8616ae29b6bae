/*
 * Builds and maintains the profile grid of a drive-records page. The grid has one row per
 * position-table entry of the current axis, plus columns for the active flag, setpoint and its
 * unit, auxiliary mass, acceleration, deceleration, force ramp and a comment, with a read-only
 * unit column after each value column. The constructor creates the column styles and gives them
 * the axis's unit types, and InitSP applies translated captions. InitializeGrid then swaps in
 * custom data and visual models, applies cell locks and subscribes to parameter changes, and
 * CleanupGrid later unsubscribes them. Cell locks follow each entry's control type and drive
 * profile, the force-ramp pair leaves or rejoins the grid with the axis's DisableForce flag, and
 * the mass caption switches to moment for non-linear cylinders.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Common;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Utility;
using SourceGrid2.DataModels;
using SourceLibrary.ComponentModel.Validator;
using SourceGrid2.Cells.Virtual;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
  public class DriveRecordsProfileTabPage : DriveRecordsTabPage
  {
      #region IDisposable Members

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          // Managed components are disposed only on an explicit Dispose call, not on the finalizer
          // path, following the usual Dispose(bool) pattern.
          if ( disposing )
          {
              if( components != null )
                  components.Dispose();
          }

          // The base page's own cleanup runs last, after this page's component container has been
          // disposed.
          base.Dispose(disposing);
      }

      #endregion

      #region Drive Control

      /// <summary>
      /// The column styles are kept as fields because the constructor, InitSP, UpdateMassColumn and
      /// the force toggle all reach them again after InitializeColumns has created them.
      /// </summary>
      private CheckBoxColumnStyle checkBoxColumnStyleActive;
      private SetpointColumnStyle setpointColumnStyleSetPoint;
      private ControlTypeUnitColumnStyle controlTypeUnitColumnStyleSetPointUnit;
      private MassColumnStyle textBoxColumnStyleAuxiliaryMass;
      private UnitColumnStyle unitColumnStyleAuxiliaryMassUnit;
      private TextBoxColumnStyle textBoxColumnStyleAcceleration;
      private UnitColumnStyle unitColumnStyleAccelerationUnit;
      private TextBoxColumnStyle textBoxColumnStyleDeceleration;
      private UnitColumnStyle unitColumnStyleDecelerationUnit;
      /// <summary>
      /// The force-ramp value and unit styles are the only ones that are removed and reinserted at
      /// run time, by InitializeGrid and UpdateForceColumns, and that is done by object reference.
      /// </summary>
      private TextBoxColumnStyle textBoxColumnStyleForceRamp;
      private UnitColumnStyle unitColumnStyleForceRampUnit;
      private TextBoxColumnStyle textBoxColumnStyleComment;

      /// <summary>
      /// Initializes a new instance of the DriveRecordsProfileTabPage class.
      /// </summary>
      public DriveRecordsProfileTabPage()
      {
          // Required for Windows Form Designer support
          InitializeComponent();

          // Initialize the grid
          InitializeColumns();

          // Initialize Unittype
          unitColumnStyleAuxiliaryMassUnit.UnitType = UnitTypeManager.GetMassUnitType(AxisIndex);

          // The unit types set in InitializeColumns (a plain name or null) are replaced here by
          // those of the current axis, so this must follow InitializeColumns, which creates the
          // styles. Acceleration and deceleration both use the acceleration unit type, and each
          // value column and its unit column get the same type.
          textBoxColumnStyleAcceleration.DataStyle.UnitType = UnitTypeManager.GetAccelerationUnitType( AxisIndex );
          unitColumnStyleAccelerationUnit.UnitType = UnitTypeManager.GetAccelerationUnitType( AxisIndex );

          textBoxColumnStyleDeceleration.DataStyle.UnitType = UnitTypeManager.GetAccelerationUnitType( AxisIndex );
          unitColumnStyleDecelerationUnit.UnitType = UnitTypeManager.GetAccelerationUnitType( AxisIndex );

          textBoxColumnStyleForceRamp.DataStyle.UnitType = UnitTypeManager.GetForceRampUnitType( AxisIndex );
          unitColumnStyleForceRampUnit.UnitType = UnitTypeManager.GetForceRampUnitType( AxisIndex );

          // Runs after every column style has been added, so it sees the full column set,
          // including the force-ramp pair.
          InitColumnAllowResizeWidth();

          GridHelpInfo.Bookmark = "DriveRecordsPageProfileGrid";
      } // DriveRecordsProfileTabPage()

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new global::System.ComponentModel.Container();
      } // InitializeComponent()

      #endregion

      #region Grid Manager

      /// <summary>
      /// Initialize the columns of the record grid.
      /// </summary>
      private void InitializeColumns()
      {
          // Columns are added in display order. The numeric indices used by LockCell,
          // SetCustomDModelTextBox, SetCustomVModel and SetCustomUnitVModel, and the insertion
          // positions in UpdateForceColumns, all depend on this order, so reordering or adding a
          // column here means updating every one of them.
          checkBoxColumnStyleActive = CreateActiveColumnStyle();
          AddColumnStyle(checkBoxColumnStyleActive);

          setpointColumnStyleSetPoint = CreateSetPointColumnStyle();
          AddColumnStyle(setpointColumnStyleSetPoint);

          controlTypeUnitColumnStyleSetPointUnit = CreateSetPointUnitColumnStyle();
          AddColumnStyle(controlTypeUnitColumnStyleSetPointUnit);

          // AuxiliaryMass
          textBoxColumnStyleAuxiliaryMass = new MassColumnStyle();
          // InitSP and UpdateMassColumn later overwrite this caption.
          textBoxColumnStyleAuxiliaryMass.Caption = "AuxiliaryMass";
          textBoxColumnStyleAuxiliaryMass.DataStyle.RightBorderVisible = false;
          textBoxColumnStyleAuxiliaryMass.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
          // Every column in this grid uses the same DisplayEnable mapping, and
          // DisplayEnable_ValueChanged re-runs the lock updates when that member of a record
          // changes.
          textBoxColumnStyleAuxiliaryMass.DisplayEnableMapping = "DisplayEnable";
          textBoxColumnStyleAuxiliaryMass.HeaderStyle.RightBorderVisible = false;
          textBoxColumnStyleAuxiliaryMass.HeaderStyle.WordWrap = true;
          textBoxColumnStyleAuxiliaryMass.MappingName = "AuxiliaryMass";
          textBoxColumnStyleAuxiliaryMass.Width = 75;
          AddColumnStyle(textBoxColumnStyleAuxiliaryMass);

          unitColumnStyleAuxiliaryMassUnit = new UnitColumnStyle();
          unitColumnStyleAuxiliaryMassUnit.Caption = "";
          unitColumnStyleAuxiliaryMassUnit.DisplayEnableMapping = "DisplayEnable";
          unitColumnStyleAuxiliaryMassUnit.Editable = false;
          // The unit column maps to the same member as the value column beside it and cannot be
          // edited, so it shows that value's unit rather than a separate field.
          unitColumnStyleAuxiliaryMassUnit.MappingName = "AuxiliaryMass";
          // UnitType stays null until the constructor fills it in for the axis.
          unitColumnStyleAuxiliaryMassUnit.UnitType = null;
          unitColumnStyleAuxiliaryMassUnit.Width = 45;
          AddColumnStyle(unitColumnStyleAuxiliaryMassUnit);

          // Acceleration
          textBoxColumnStyleAcceleration = new TextBoxColumnStyle();
          textBoxColumnStyleAcceleration.Caption = "Acceleration";
          textBoxColumnStyleAcceleration.DataStyle.DisplayFormat.FormatString = "CF3";
          textBoxColumnStyleAcceleration.DataStyle.EditFormat.FormatString = "CF3";
          textBoxColumnStyleAcceleration.DataStyle.RightBorderVisible = false;
          textBoxColumnStyleAcceleration.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
          // This named unit type is overwritten in the constructor with the axis-specific
          // acceleration type.
          textBoxColumnStyleAcceleration.DataStyle.UnitType = "Acceleration";
          textBoxColumnStyleAcceleration.DisplayEnableMapping = "DisplayEnable";
          textBoxColumnStyleAcceleration.HeaderStyle.RightBorderVisible = false;
          textBoxColumnStyleAcceleration.HeaderStyle.WordWrap = true;
          textBoxColumnStyleAcceleration.MappingName = "Acceleration";
          textBoxColumnStyleAcceleration.Width = 75;
          AddColumnStyle(textBoxColumnStyleAcceleration);

          unitColumnStyleAccelerationUnit = new UnitColumnStyle();
          unitColumnStyleAccelerationUnit.Caption = "";
          unitColumnStyleAccelerationUnit.DisplayEnableMapping = "DisplayEnable";
          unitColumnStyleAccelerationUnit.Editable = false;
          unitColumnStyleAccelerationUnit.MappingName = "Acceleration";
          unitColumnStyleAccelerationUnit.UnitType = null;
          unitColumnStyleAccelerationUnit.Width = 30;
          AddColumnStyle(unitColumnStyleAccelerationUnit);

          // Deceleration
          textBoxColumnStyleDeceleration = new TextBoxColumnStyle();
          textBoxColumnStyleDeceleration.Caption = "Deceleration";
          textBoxColumnStyleDeceleration.DataStyle.DisplayFormat.FormatString = "CF3";
          textBoxColumnStyleDeceleration.DataStyle.EditFormat.FormatString = "CF3";
          textBoxColumnStyleDeceleration.DataStyle.RightBorderVisible = false;
          textBoxColumnStyleDeceleration.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
          // Deceleration reuses the acceleration unit type, and the constructor does the same.
          textBoxColumnStyleDeceleration.DataStyle.UnitType = "Acceleration";
          textBoxColumnStyleDeceleration.DisplayEnableMapping = "DisplayEnable";
          textBoxColumnStyleDeceleration.HeaderStyle.RightBorderVisible = false;
          textBoxColumnStyleDeceleration.HeaderStyle.WordWrap = true;
          textBoxColumnStyleDeceleration.MappingName = "Deceleration";
          textBoxColumnStyleDeceleration.Width = 75;
          AddColumnStyle(textBoxColumnStyleDeceleration);

          unitColumnStyleDecelerationUnit = new UnitColumnStyle();
          unitColumnStyleDecelerationUnit.Caption = "";
          unitColumnStyleDecelerationUnit.DisplayEnableMapping = "DisplayEnable";
          unitColumnStyleDecelerationUnit.Editable = false;
          unitColumnStyleDecelerationUnit.MappingName = "Deceleration";
          unitColumnStyleDecelerationUnit.UnitType = null;
          unitColumnStyleDecelerationUnit.Width = 30;
          AddColumnStyle(unitColumnStyleDecelerationUnit);

          // ForceRamp
          textBoxColumnStyleForceRamp = new TextBoxColumnStyle();
          // The force ramp is the only value column that can leave the grid: InitializeGrid
          // removes it when force is disabled, and UpdateForceColumns puts it back.
          textBoxColumnStyleForceRamp.Caption = "ForceRamp";
          textBoxColumnStyleForceRamp.DataStyle.DisplayFormat.FormatString = "CF2";
          textBoxColumnStyleForceRamp.DataStyle.EditFormat.FormatString = "CF2";
          textBoxColumnStyleForceRamp.DataStyle.RightBorderVisible = false;
          textBoxColumnStyleForceRamp.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
          textBoxColumnStyleForceRamp.DataStyle.UnitType = "ForceRamp";
          textBoxColumnStyleForceRamp.DisplayEnableMapping = "DisplayEnable";
          textBoxColumnStyleForceRamp.HeaderStyle.RightBorderVisible = false;
          textBoxColumnStyleForceRamp.HeaderStyle.WordWrap = true;
          textBoxColumnStyleForceRamp.MappingName = "ForceRamp";
          textBoxColumnStyleForceRamp.Width = 75;
          AddColumnStyle(textBoxColumnStyleForceRamp);

          unitColumnStyleForceRampUnit = new UnitColumnStyle();
          unitColumnStyleForceRampUnit.Caption = "";
          unitColumnStyleForceRampUnit.DisplayEnableMapping = "DisplayEnable";
          unitColumnStyleForceRampUnit.Editable = false;
          unitColumnStyleForceRampUnit.MappingName = "ForceRamp";
          unitColumnStyleForceRampUnit.UnitType = null;
          unitColumnStyleForceRampUnit.Width = 30;
          AddColumnStyle(unitColumnStyleForceRampUnit);

          // Comment
          textBoxColumnStyleComment = CreateCommentColumnStyle();
          AddColumnStyle(textBoxColumnStyleComment);
      } // InitializeColumns()

      /// <summary>
      /// Updates the drive profil columns.
      /// </summary>
      /// <param name="row">Index of the row.</param>
      private void UpdateDriveProfileColumns( int row )
      {
          // Row 0 holds no record, and rows at or beyond RowsCount do not exist, so both are
          // ignored. Otherwise grid row r reads PositionTable[r - 1].
          if (row > 0 && row < RowsCount)
          {
            // Because && binds tighter than ||, this reads as (Position and Optimized) or Force. A
            // Force record locks the cells whatever its profile, a Position record with the
            // Optimized profile locks them, and a Position record with any other profile leaves
            // them editable.
            bool profilePartLock = (Params.CMAX.Axis[AxisIndex].PositionTable[row-1].ControlType.Value == CMAXVarsT.ControlTypeEnum.Position
                                    && Params.CMAX.Axis[AxisIndex].PositionTable[row-1].DriveProfile.Value == CMAXVarsT.DriveProfileEnum.Optimized
                                    || Params.CMAX.Axis[AxisIndex].PositionTable[row-1].ControlType.Value == CMAXVarsT.ControlTypeEnum.Force);
            // In the full column layout, indices 6 to 9 are the acceleration and deceleration
            // values and their unit columns. The same flag goes to all four, so a change can
            // unlock them as well as lock them.
            LockCell( row, 6, profilePartLock);
            LockCell( row, 7, profilePartLock);
            LockCell( row, 8, profilePartLock);
            LockCell( row, 9, profilePartLock);
          }
      } // UpdateDriveProfileColumns( int row )

      /// <summary>
      /// Updates the force columns.
      /// </summary>
      /// <param name="row">Index of the row.</param>
      private void UpdateForceColumns( int row )
      {
        // When force is disabled the force-ramp pair is not in the grid, so indices 10 and 11
        // would name other columns, and locking is skipped.
        if (!Params.CMAX.Axis[AxisIndex].DisableForce.Value)
        {
          if (row > 0 && row < RowsCount)
          {
            // Only Position records lock the force ramp; any other control type, such as Force,
            // leaves it editable.
            bool forcePartLock = (Params.CMAX.Axis[AxisIndex].PositionTable[row-1].ControlType.Value == CMAXVarsT.ControlTypeEnum.Position);
            // Indices 10 and 11 are the force-ramp value and unit while that pair is in the grid.
            LockCell(row, 10, forcePartLock);
            LockCell(row, 11, forcePartLock);
          }
        }
      } // UpdateForceColumns( int row )

      /// <summary>
      /// Setzt die VModel Werte für die Position.
      /// </summary>
      /// <param name="cols">The cols.</param>
      private void SetCustomVModel(params int[] cols)
      {
          foreach (int col in cols)
          {
              // Row 1's visual model serves as the template for the whole column, and a column
              // whose row 1 is not a VModelText is left unchanged.
              VModelText vModelText = GetVisualModel(1, col) as VModelText;

              if (vModelText != null)
              {
                  // Each row from 1 up to RowsCount - 1 gets its own CustomVModel wrapping the
                  // same template, built with the service provider, axis index and position-table
                  // parameter manager.
                  for (int row = 1; row < RowsCount; row++)
                  {
                      SetVisualModel(row, col, new CustomVModel(ServiceProvider, AxisIndex, positionTableParameterManager, vModelText));
                  }
              }
          }
      }

      /// <summary>
      /// Sets the custom unit v model.
      /// </summary>
      /// <param name="cols">The cols.</param>
      private void SetCustomUnitVModel(params int[] cols)
      {
          foreach (int col in cols)
          {
              // Follows the same pattern as SetCustomVModel, but each row gets a CustomUnitVModel;
              // InitializeGrid uses it for the unit columns.
              VModelText vModelText = GetVisualModel(1, col) as VModelText;

              if (vModelText != null)
              {
                  for (int row = 1; row < RowsCount; row++)
                  {
                      SetVisualModel(row, col, new CustomUnitVModel(ServiceProvider, AxisIndex, positionTableParameterManager, vModelText));
                  }
              }
          }
      }

      /// <summary>
      /// Sets the custom d model text box.
      /// </summary>
      /// <param name="cols">The cols.</param>
      private void SetCustomDModelTextBox(params int[] cols)
      {
          foreach (int col in cols)
          {
              // The value type is taken from row 1's data model, and a null model skips the
              // column.
              IDataModel dataModel = GetDataCell(1, col).DataModel;

              if (dataModel != null)
              {
                  // One CustomDModelTextBox is created per column and assigned to every record row
                  // of that column, so all of those cells share the instance.
                  IDataModel customDataModelTextBox = new CustomDModelTextBox(dataModel.ValueType);

                  for (int row = 1; row < RowsCount; row++)
                  {
                      GetDataCell(row, col).DataModel = customDataModelTextBox;
                  }
              }
          }
      }

      /// <summary>
      /// Updates the force columns.
      /// </summary>
      private void UpdateForceColumns()
      {

        // ColumnsCount is 11 without the force-ramp pair and 13 with it, so the toggle acts only
        // on a real change. Enabling force while the pair is shown, or disabling it while the pair
        // is gone, does nothing.
        if (!Params.CMAX.Axis[AxisIndex].DisableForce.Value && ColumnsCount == 11)
        {
          // Style positions 9 and 10 put the pair back between the deceleration unit and the
          // comment, where InitializeColumns placed it.
          InsertColumnStyle(9, textBoxColumnStyleForceRamp);
          InsertColumnStyle(10, unitColumnStyleForceRampUnit);
          // This loop goes from 0 to RowsCount - 1. Row 0 is skipped by the range check. The same
          // bounds are used in InitializeGrid.
          for (int row = 0; row < RowsCount; row++)
          {
            // The reinserted cells take their lock state from each record's control type.
            UpdateForceColumns(row);
          }
        }
        else
        if (Params.CMAX.Axis[AxisIndex].DisableForce.Value && ColumnsCount == 13)
        {
          // Removal works by style reference, so the pair keeps its settings for a later
          // reinsertion.
          RemoveColumnStyle(textBoxColumnStyleForceRamp);
          RemoveColumnStyle(unitColumnStyleForceRampUnit);
        }
      } // UpdateForceColumns()

      /// <summary>
      /// Updates the mass column.
      /// </summary>
      private void UpdateMassColumn()
      {
          // Update the Mass/Moment column depends on IsLinear dimension  
          if ( Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.Value )
          {
              // A linear cylinder shows the mass caption, and a non-linear one the moment caption.
              // This runs at the end of InitializeGrid and whenever IsLinear changes.
              textBoxColumnStyleAuxiliaryMass.Caption = Translations.DriveRecordsAuxiliaryMassCaption.ID;
          }
          else
          {
              textBoxColumnStyleAuxiliaryMass.Caption = Translations.DriveRecordsAuxiliaryMomentCaption.ID;
          }
      } // UpdateMassColumn()

      /// <summary>
      /// Initializes the translations of the CMAX SPs.
      /// </summary>
      protected override void InitSP()
      {
          // The base translations are applied first, then each column caption. The auxiliary-mass
          // caption set here is always the mass one; only UpdateMassColumn switches it to moment.
          base.InitSP();

          checkBoxColumnStyleActive.Caption = Translations.DriveRecordsActiveCaption.ID;
          setpointColumnStyleSetPoint.Caption = Translations.DriveRecordsSetPointCaption.ID;
          controlTypeUnitColumnStyleSetPointUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
          textBoxColumnStyleAuxiliaryMass.Caption = Translations.DriveRecordsAuxiliaryMassCaption.ID;
          unitColumnStyleAuxiliaryMassUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
          textBoxColumnStyleAcceleration.Caption = Translations.DriveRecordsAccelerationCaption.ID;
          unitColumnStyleAccelerationUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
          textBoxColumnStyleDeceleration.Caption = Translations.DriveRecordsDecelerationCaption.ID;
          unitColumnStyleDecelerationUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
          textBoxColumnStyleForceRamp.Caption = Translations.DriveRecordsForceRampCaption.ID;
          unitColumnStyleForceRampUnit.Caption = Translations.DriveRecordsUnitCaption.ID;
          textBoxColumnStyleComment.Caption = Translations.DriveRecordsCommentCaption.ID;
      } // InitSP()

      /// <summary>
      /// Cleanups the SP.
      /// </summary>
      protected override void CleanupSP()
      {
          // Table and axis-level handlers are removed before the base cleanup, while AxisIndex and
          // Params are still valid.
          CleanupGrid();

          base.CleanupSP();
      } // CleanupSP()

      /// <summary>
      /// Removes the event handlers to clean up the grid for later use.
      /// </summary>
      protected override void CleanupGrid()
      {
          // The base handlers are removed first, then this page's. This loop must cover the same
          // entries InitializeGrid subscribed to, or handlers stay attached to those parameters.
          base.CleanupGrid();

          for (Int32 i = 0; i < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); i++)
          {
              Params.CMAX.Axis[AxisIndex].PositionTable[i].DisplayEnable.ValueChanged -= DisplayEnable_ValueChanged;
              Params.CMAX.Axis[AxisIndex].PositionTable[i].ControlType.ValueChanged -= ControlType_ValueChanged;
              Params.CMAX.Axis[AxisIndex].PositionTable[i].DriveProfile.ValueChanged -= DriveProfile_ValueChanged;
              Params.CMAX.Axis[AxisIndex].PositionTable[i].StepCondition.ValueChanged -= StepCondition_ValueChanged;
          }

          // These two axis-level handlers match the two that InitializeGrid subscribes after its
          // loop.
          Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.ValueChanged -= IsLinear_ValueChanged;
          Params.CMAX.Axis[AxisIndex].DisableForce.ValueChanged -= DisableForce_ValueChanged;
      } // CleanupGrid()

      /// <summary>
      /// Initializes the grid.
      /// </summary>
      protected override void InitializeGrid()
      {
          // The base grid is built first, because the custom models below replace the data and
          // visual models found in rows 1 and up.
          base.InitializeGrid();

          //Set TextbBox Validators -------
          SetCustomDModelTextBox(4, 6, 8, 10);
          // Value columns 6, 8 and 10 get CustomVModel, the mass column 4 gets only the custom
          // data model, and the unit columns 5, 7, 9 and 11 get CustomUnitVModel.
          SetCustomVModel(6, 8, 10);
          SetCustomUnitVModel(5, 7, 9, 11);

          // Update the grid
          for (int row = 0; row < RowsCount; row++)
          {
            // Both lock sets are applied to every record row; row 0 is rejected inside each
            // method.
            UpdateDriveProfileColumns(row);
            UpdateForceColumns(row);
          }

          // Add event handlers
          for (Int32 i = 0; i < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); i++)
          {
              // Each record subscribes all four handlers, and each handler finds the record's grid
              // row through GetRowIndex.
              Params.CMAX.Axis[AxisIndex].PositionTable[i].DisplayEnable.ValueChanged += DisplayEnable_ValueChanged;
              Params.CMAX.Axis[AxisIndex].PositionTable[i].ControlType.ValueChanged += ControlType_ValueChanged;
              Params.CMAX.Axis[AxisIndex].PositionTable[i].DriveProfile.ValueChanged += DriveProfile_ValueChanged;
              Params.CMAX.Axis[AxisIndex].PositionTable[i].StepCondition.ValueChanged += StepCondition_ValueChanged;
          }

          Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.ValueChanged += IsLinear_ValueChanged;
          Params.CMAX.Axis[AxisIndex].DisableForce.ValueChanged += DisableForce_ValueChanged;

          // The force columns are removed only after the custom models and locks are applied,
          // because those use indices 10 and 11 of the full 13-column layout. Removing first would
          // shift the comment column into those indices.
          if (Params.CMAX.Axis[AxisIndex].DisableForce.Value)
          {
            RemoveColumnStyle(textBoxColumnStyleForceRamp);
            RemoveColumnStyle(unitColumnStyleForceRampUnit);
          }
          // Applies the mass or moment caption once here, since the IsLinear handler reacts only
          // to later changes.
          UpdateMassColumn();
      } // InitializeGrid()

      /// <summary>
      /// Handles the ValueChanged event of the DisplayEnable_ValueChanged control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Boolean"/> instance containing the event data.</param>
      private void DisplayEnable_ValueChanged(object sender, EventArgs e)
      {
          // The returned index is treated as a position-table index, so the grid row is one more
          // than it. A value of -1 means no matching record, and the event is ignored.
          Int32 rowIndex = GetRowIndex(sender);

          if (rowIndex != -1)
          {
              // A change to the display state can alter both the profile lock and the force lock,
              // so both are refreshed for that row.
              UpdateDriveProfileColumns(rowIndex + 1);
              UpdateForceColumns(rowIndex + 1);
          }
      } // DisplayEnable_ValueChanged()

      /// <summary>
      /// Handles the ValueChanged event of the ControlType_ValueChanged control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Boolean"/> instance containing the event data.</param>
      private void ControlType_ValueChanged(object sender, EventArgs e)
      {
          Int32 rowIndex = GetRowIndex(sender);

          if (rowIndex != -1)
          {
              // Control type drives both locks: it picks between Force and Position for the
              // profile cells and decides the force-ramp lock.
              UpdateDriveProfileColumns(rowIndex + 1);
              UpdateForceColumns(rowIndex + 1);
          }
      } // ControlType_ValueChanged()

      /// <summary>
      /// Handles the ValueChanged event of the DriveProfile_ValueChanged control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Boolean"/> instance containing the event data.</param>
      private void DriveProfile_ValueChanged(object sender, EventArgs e)
      {
          Int32 rowIndex = GetRowIndex(sender);

          if (rowIndex != -1)
          {
              // Drive profile affects only the acceleration and deceleration lock, so the force
              // columns are left as they are.
              UpdateDriveProfileColumns(rowIndex + 1);
          }
      } // DriveProfile_ValueChanged()

      /// <summary>
      /// Handles the ValueChanged event of the StepCondition_ValueChanged control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Boolean"/> instance containing the event data.</param>
      private void StepCondition_ValueChanged(object sender, EventArgs e)
      {
          Int32 rowIndex = GetRowIndex(sender);

          if (rowIndex != -1)
          {
              // Only the profile columns are refreshed for a step-condition change; the force-ramp
              // lock is left untouched.
              UpdateDriveProfileColumns(rowIndex + 1);
          }
      } // StepCondition_ValueChanged()

      /// <summary>
      /// Handles the ValueChanged event of the IsLinear control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Boolean"/> instance containing the event data.</param>
      private void IsLinear_ValueChanged( object sender, EventArgs e )
      {
          // Only the mass column caption changes; cell locks and unit types are not touched.
          UpdateMassColumn();
      } // IsLinear_ValueChanged()

      /// <summary>
      /// Handles the ValueChanged event of the DisableForce control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Boolean"/> instance containing the event data.</param>
      private void DisableForce_ValueChanged(object sender, EventArgs e)
      {
          // Compares the column count with the new flag and inserts or removes the force-ramp pair
          // to match.
          UpdateForceColumns();
      } // DisableForce_ValueChanged()

      #endregion
  } // DriveRecordsProfileTabPage()
} // namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
