using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using ColumnHeader = SourceGrid2.Cells.Real.ColumnHeader;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// Synchronizes the table of records with the given record table ui control.
    /// </summary>
    public class RecordTableHelper : IDisposable
    {
        /// <summary>
        /// Reference to the global variables.
        /// </summary>
        private ICMMOBaseVarsT Params => (ICMMOBaseVarsT)ServiceProvider.GlobalVariables;
        
        /// <summary>
        /// Reference to the translations (must not be altered in production code!).
        /// </summary>
        protected CMMOBaseTranslationTable Translations => ServiceProvider == null
            ? translationTable = translationTable ?? new CMMOBaseTranslationTable()
            : (CMMOBaseTranslationTable) ServiceProvider.TransTable;

        /// <summary>
        /// The record target col index.
        /// </summary>
        public const int TargetColumn = 2;

        /// <summary>
        /// Local variable holding a default CMMOBase translation table, only used when serviceProvider is null.
        /// </summary>
        private CMMOBaseTranslationTable translationTable;
        /// <summary>
        /// ServiceProvider to be used..
        /// </summary>
        private readonly IEditorServiceProvider ServiceProvider;
        
        /// <summary>
        /// The RecordTable UI Control.
        /// </summary>
        private readonly CmmoBasePositionTable recordTable;

        /// <summary>
        /// Built fresh on each read from the current translation table; the combo box model takes
        /// this list once per row in SetupGridModels.
        /// </summary>
        private List<EnhancedEnumEntry> EnhancedRecordTypes
        {
            get
            {
                var res = new List<EnhancedEnumEntry>();
                res.Add(new EnhancedEnumEntry(Translations.EnumRecordTypesPosAbsolute.ID, Translations.EnhancedEnumRecordTypesPosAbsolute.ID));
                res.Add(new EnhancedEnumEntry(Translations.EnumRecordTypesPosRelativeN.ID, Translations.EnhancedEnumRecordTypesPosRelativeN.ID));
                res.Add(new EnhancedEnumEntry(Translations.EnumRecordTypesPosRelativeA.ID, Translations.EnhancedEnumRecordTypesPosRelativeA.ID));
                return res;
            }
        }

        /// <summary>
        /// Set in CellValidating and read in CellValidated, so it only holds for the cell that was
        /// just validated.
        /// </summary>
        bool isVirginRecord;

        /// <summary>
        /// Grid row index of the row copied as a whole, or -1 when the last copy was a single cell;
        /// paste uses it to pick row or cell paste.
        /// </summary>
        int selectedRowForCopy = -1;

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="recordTable">The UI Control, which shall be filled with data.</param>
        public RecordTableHelper(IEditorServiceProvider serviceProvider, CmmoBasePositionTable recordTable)
        {
            ServiceProvider = serviceProvider;
            this.recordTable = recordTable;
            recordTable.EnableDefaults = true;
            // These subscriptions keep this helper reachable from the global variables until
            // Dispose removes them.
            Params.CmmoBase.Plugin.SystemOfMeasurements.Index.ValueChanged += SystemOfMeasurementIndex_ValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged += RecordTable_ValueChanged;
            recordTable.ClearRow += recordTable_ClearRow;
            recordTable.VScrollPositionChanged += recordTable_VScrollPositionChanged;
            recordTable.Selection.SelectionChange += recordTable_SelectionChange;
            recordTable.ShowDetails += recordTable_ShowDetails;
            recordTable.ShowDefaults += recordTable_ShowDefaults;
            recordTable.CellValidating += recordTable_CellValidating;
            recordTable.CellValidated += recordTable_CellValidated;
            recordTable.Selection.ClipboardCopy += recordTable_ClipboardCopy;
            recordTable.Selection.ClipboardPaste += recordTable_ClipboardPaste;
            SetupGridModels();
        }

        /// <summary>
        /// Destructor of RecordTableHelper.
        /// </summary>
        ~RecordTableHelper()
        {
            // The finalizer does nothing, because unsubscribing touches managed objects that may
            // already be finalized.
            Dispose(false);
        }

        /// <summary>
        /// Disposes all used resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes all used resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Finalizer path: the event sources are managed objects and are left alone.
            if (!disposing) return;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Index.ValueChanged -= SystemOfMeasurementIndex_ValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged -= RecordTable_ValueChanged;
            recordTable.ClearRow -= recordTable_ClearRow;
            recordTable.VScrollPositionChanged -= recordTable_VScrollPositionChanged;
            recordTable.Selection.SelectionChange -= recordTable_SelectionChange;
            recordTable.ShowDetails -= recordTable_ShowDetails;
            recordTable.ShowDefaults -= recordTable_ShowDefaults;
            recordTable.CellValidating -= recordTable_CellValidating;
            recordTable.CellValidated -= recordTable_CellValidated;
            recordTable.Selection.ClipboardCopy -= recordTable_ClipboardCopy;
            recordTable.Selection.ClipboardPaste -= recordTable_ClipboardPaste;
        }

        /// <summary>
        /// Re-draws all the table cells as soon as the system of measurements changes or a record table variable changes.
        /// </summary>
        private void SystemOfMeasurementIndex_ValueChanged(object sender, EventArgs e)
        {
            recordTable.InvalidateCells();
        }

        /// <summary>
        /// Re-draws all the table cells as soon as the system of measurements changes or a record table variable changes.
        /// </summary>
        private void RecordTable_ValueChanged(object sender, EventArgs e)
        {
            recordTable.InvalidateCells();
        }

        private void recordTable_ClearRow(object sender, EventArgs e)
        {
            // The row in the event args is used directly as the list index, unlike the other
            // handlers, which subtract one for the header row.
            var record = Params.CmmoBase.Data.Controller.RecordTable.List[((PositionTableRowEventArgs)e).Row];
            DeleteRecord(Params, record);
        }

        private void recordTable_VScrollPositionChanged(object sender, ScrollPositionChangedEventArgs e)
        {
            // Stores the position in runtime variables so Synchronize can restore it later.
            Params.CmmoBase.Runtime.RecordTable.ScrollPosition.Vertical.Value = recordTable.VScrollBar.Value;
        }


        private void recordTable_SelectionChange(object sender, SelectionChangeEventArgs e)
        {
        }

        private void recordTable_ShowDefaults(object sender, EventArgs e)
        {
            using (var dialog = new RecordDefaultsDialog())
            {
                dialog.ServiceProvider = ServiceProvider;
                dialog.ShowDialog(recordTable);
                // Cleared before disposal so the dialog drops its reference to the service
                // provider.
                dialog.ServiceProvider = null;
            }
        }

        /// <summary>
        /// Shows the details dialog showing the currently selected record.
        /// </summary>
        private void recordTable_ShowDetails(object sender, EventArgs e)
        {
            using (var dialog = new RecordDetailsDialog())
            {
                dialog.ServiceProvider = ServiceProvider;
                // Grid row 0 is the header, so grid row n maps to record n - 1. This expects at
                // least one selected row.
                dialog.RecordIndex = recordTable.Selection.SelectedRows[0].Index - 1;
                dialog.ShowDialog(recordTable);
                dialog.ServiceProvider = null;
            }
        }

        /// <summary>
        /// Evaluates whether direct variable binding (virgin record) is enabled.
        /// </summary>
        private void recordTable_CellValidating(object sender, ValidatingCellEventArgs e)
        {
            if (!(e.Cell is DataCell)) return;
            var cell = e.Cell as DataCell;
            // A data cell that is not display-enabled belongs to a record with no type yet.
            isVirginRecord = !cell.DisplayEnable; // Yes virgin.
        }

        /// <summary>
        /// This allows direct variable binding when a record isn't initialized yet.
        /// </summary>
        private void recordTable_CellValidated(object sender, CellEventArgs e)
        {
            // Binds the value to the data cell if no record is defaulted, yet (value type does not exist).
            if (e.Cell is DataCell && isVirginRecord)
            {
                var cell = e.Cell as DataCell;
                var record = Params.CmmoBase.Data.Controller.RecordTable.List[cell.Row - 1];
                // The column's mapping name names the record member that was edited, so only that
                // member keeps the typed value.
                CreateRecord(Params, record, recordTable.GetColStyle(cell.Column).MappingName);
            }
        }

        private void recordTable_ClipboardCopy(object sender, EventArgs e)
        {
            // Copy row.
            if (recordTable.Selection.SelectedColumns.Length == recordTable.Columns.Count - 1)
            {
                selectedRowForCopy = recordTable.Selection.FocusRow.Index;
                recordTable.Selection.AutoCopyPaste = true;
            }
            // Copy cell.
            else
            {
                selectedRowForCopy = -1;
                var columnIndex = recordTable.Selection.SelectedColumns[0].Index;
                if (columnIndex == TargetColumn)
                {
                    var rowIndex = recordTable.Selection.FocusRow.Index;
                    var type = Params.CmmoBase.Data.Controller.RecordTable.List[rowIndex-1].Type.Value;
                    var targetX = Params.CmmoBase.Data.Controller.RecordTable.List[rowIndex-1].TargetX.Value;
                    var targetY = Params.CmmoBase.Data.Controller.RecordTable.List[rowIndex-1].TargetY.Value;
                    // Format is "type|targetX|targetY" in invariant culture, e.g.
                    // "PositionAbsolute|12.5|0", so paste can parse it back regardless of locale.
                    var clipboardText = string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}", type, targetX, targetY);
                    Clipboard.SetText(clipboardText);
                    // The custom text replaces the grid's own copy for the target cell.
                    recordTable.Selection.AutoCopyPaste = false;
                }
                else
                {
                    recordTable.Selection.AutoCopyPaste = true;
                }
            }
        }

        private void recordTable_ClipboardPaste(object sender, EventArgs e)
        {
            // Evaluate clipboard data.
            var clipboard = Clipboard.GetText();
            var rowIndex = recordTable.Selection.FocusRow.Index;
            var columnIndex = recordTable.Selection.SelectedColumns[0].Index;
            var record = Params.CmmoBase.Data.Controller.RecordTable.List[rowIndex-1];
            // Paste row.
            if (recordTable.Selection.AutoCopyPaste && selectedRowForCopy != -1)
            {
                // Copy record.                
                if (selectedRowForCopy != -1)
                {
                    // Copies all fields from the source record, including its type and comment.
                    var sourceRecord = Params.CmmoBase.Data.Controller.RecordTable.List[selectedRowForCopy - 1];
                    SynchronizeRecords(record, sourceRecord);
                }
            }
            // Paste cell.
            else
            {
                CMMOBaseVarsT.RecordTypesEnum? type = null;
                double? targetX = null, targetY = null;

                // Paste target and type.
                if (clipboard.Contains("|"))
                {
                    var splittedClipboard = clipboard.Split('|');
                    // Any other part count leaves type and targets null, so nothing is pasted.
                    if (splittedClipboard.Length == 3)
                    {
                        // Text that does not match the copy format leaves type and targets null.
                        CMMOBaseVarsT.RecordTypesEnum parsedType;
                        double parsedX, parsedY;
                        if (Enum.TryParse(splittedClipboard[0], out parsedType)
                            && Double.TryParse(splittedClipboard[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedX)
                            && Double.TryParse(splittedClipboard[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedY))
                        {
                            type = parsedType;
                            targetX = parsedX;
                            targetY = parsedY;
                        }
                    }
                }

                // If valid type is there and current record is inactive copy defaults...
                if (type != null && record.Type.Value == CMMOBaseVarsT.RecordTypesEnum.Inactive)
                {
                    // An inactive record first gets defaults so the other fields are valid before
                    // its type is set.
                    ResetRecordToDefaults(Params, record);
                    record.Type.Value = type.Value;
                }
                // Set target.
                if (targetX != null)
                {
                    ((DataCell)recordTable.GetCell(rowIndex, columnIndex)).Value = targetX;
                }
            }
        }

        /// <summary>
        /// Copies type, targets, velocity, acceleration and jerk from the table defaults; comment
        /// and visibility are kept.
        /// </summary>
        public static void ResetRecordToDefaults(ICMMOBaseVarsT parameters, CMMOBaseVarsT.IRecordT recordVar)
        {
            recordVar.Type.Value = parameters.CmmoBase.Data.Controller.RecordTable.Defaults.Type.Value;
            recordVar.TargetX.Value = parameters.CmmoBase.Data.Controller.RecordTable.Defaults.TargetX.Value;
            recordVar.TargetY.Value = parameters.CmmoBase.Data.Controller.RecordTable.Defaults.TargetY.Value;
            recordVar.Velocity.Value = parameters.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value;
            recordVar.Acceleration.Value = parameters.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value;
            recordVar.Jerk.Value = parameters.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk.Value;
        }

        public static void DeleteRecord(ICMMOBaseVarsT parameters, CMMOBaseVarsT.IRecordT recordVar)
        {
            // Only such operations which ensures data consistency may go here!
            ResetRecordToDefaults(parameters, recordVar);
            // Runs after the reset so the record ends up inactive whatever the default type is.
            recordVar.Type.Value = CMMOBaseVarsT.RecordTypesEnum.Inactive;
            recordVar.Comment.Value = string.Empty;
        }

        /// <summary>
        /// Fills a new record with defaults but keeps the value just entered in memberName, staged
        /// in the shared Temp record.
        /// </summary>
        public static void CreateRecord(ICMMOBaseVarsT parameters, CMMOBaseVarsT.IRecordT recordVar, string memberName)
        {
            // All the manipulated member names must be defaulted (member names must not be null!).
            var currentMemberValue = recordVar.GetVar()[memberName];
            
            // Use a temporary record.
            var temp = parameters.CmmoBase.Data.Controller.RecordTable.Temp;
            // Temp starts as a full copy so members outside the defaults, such as comment,
            // survive.
            temp.GetVar().GetValueFrom(recordVar.GetVar(), true);
            ResetRecordToDefaults(parameters, temp);

            // Puts the edited value back on top of the defaults before writing all members back.
            temp.GetVar()[memberName].Value = currentMemberValue.Value;
            recordVar.GetVar().GetValueFrom(temp.GetVar(), true);
        }

        public static void SynchronizeRecords(CMMOBaseVarsT.IRecordT recordVar, CMMOBaseVarsT.IRecordT recordVarCopy)
        {
            recordVar.Type.Value = recordVarCopy.Type.Value;
            recordVar.TargetX.Value = recordVarCopy.TargetX.Value;
            recordVar.TargetY.Value = recordVarCopy.TargetY.Value;
            recordVar.Comment.Value = recordVarCopy.Comment.Value;
            recordVar.Visible.Value = recordVarCopy.Visible.Value;
            recordVar.Velocity.Value = recordVarCopy.Velocity.Value;
            recordVar.Acceleration.Value = recordVarCopy.Acceleration.Value;
            recordVar.Jerk.Value = recordVarCopy.Jerk.Value;
        }

        /// <summary>
        /// This method syncronizes the container holding the records with the table in the ui.
        /// </summary>
        public void Synchronize()
        {
            if (recordTable.VScrollBar == null) return;
            var scrollPosition = Params.CmmoBase.Runtime.RecordTable.ScrollPosition.Vertical.Value;

            // A stored position outside the current scroll bar range would make setting Value
            // throw, so it falls back to the bar's minimum (not always 0: the grid takes the fixed
            // rows' heights off the range).
            if (scrollPosition < recordTable.VScrollBar.Minimum || scrollPosition > recordTable.VScrollBar.Maximum)
            {
                scrollPosition = recordTable.VScrollBar.Minimum;
            }
            recordTable.VScrollBar.Value = scrollPosition;
        }

        /// <summary>
        /// Inserts a multi column header with or without sub captions into the RecordTableControl.
        /// </summary>
        /// <param name="columnIndex">Index the first column shall start (gridcell index starts with 1!).</param>
        /// <param name="columnSpan">Span of all the columns in the amount of columns.</param>
        /// <param name="caption">Caption which shall appear in the multi column header.</param>
        /// <param name="showSubCaptions">Indicates whether to include sub captions in the multi column header.</param>
        public void InsertMultiColumnHeader(int columnIndex, int columnSpan, string caption, bool showSubCaptions)
        {
            InsertMultiColumnHeader(columnIndex, columnSpan, caption, showSubCaptions, 1);
        }

        /// <summary>
        /// Inserts a multi column header with or without sub captions into the RecordTableControl.
        /// </summary>
        /// <param name="columnIndex">Index the first column shall start (gridcell index starts with 1!).</param>
        /// <param name="columnSpan">Span of all the columns in the amount of columns.</param>
        /// <param name="caption">Caption which shall appear in the multi column header.</param>
        /// <param name="showSubCaptions">Indicates whether to include sub captions in the multi column header.</param>
        /// <param name="subCaptionColumnSpan">If showSubCaptions equals true, this specifies the min. column span of one sub caption.</param>
        public void InsertMultiColumnHeader(int columnIndex, int columnSpan, string caption, bool showSubCaptions, int subCaptionColumnSpan)
        {
            // BeginInit/EndInit wrap the cell removal and insertion into one layout update.
            recordTable.BeginInit();
            VisualModelMultiColumnHeader multiColumnHeader;
            // Is multicolumn header.
            if (showSubCaptions)
            {
                var columnStyles = new List<ColumnStyle>();
                for (int i = columnIndex; i < columnIndex + columnSpan; i++)
                {
                    // Column styles are zero-based while grid columns start at 1, hence i - 1.
                    columnStyles.Add(recordTable.ColumnStyles[i - 1]);
                }

                if (subCaptionColumnSpan == 1)
                {
                    multiColumnHeader = new VisualModelMultiColumnHeader(ServiceProvider, caption, ContentAlignment.MiddleCenter, columnStyles);
                }
                else
                {
                    multiColumnHeader = new VisualModelMultiColumnHeader(ServiceProvider, caption, ContentAlignment.MiddleCenter, columnStyles, subCaptionColumnSpan);
                }
            }
            // No multicolumn header.
            else
            {
                multiColumnHeader = new VisualModelMultiColumnHeader(ServiceProvider, caption, ContentAlignment.MiddleCenter);
            }

            // Reuses the behaviour of the top-left header cell so the new header acts like the
            // others.
            var headerCell = new ColumnHeader(caption, multiColumnHeader, recordTable.GetCell(0, 0).Behaviors[0]);
            headerCell.ColumnSpan = columnSpan;
            for (int i = columnIndex; i < columnIndex + columnSpan; i++)
            {
                // The spanned header cells are removed first so the single spanning cell fits
                // without overlap.
                recordTable.RemoveCell(0, i);
            }
            recordTable.InsertCell(0, columnIndex, headerCell);
            recordTable.EndInit();
        }

        /// <summary>
        /// Replaces all the cell visualizers and dataformaters with ours.
        /// </summary>
        public void SetupGridModels()
        {
            // Row 0 is the header row and is skipped.
            for (int row = 1; row < recordTable.RowsCount; row++)
            {
                // Insert arrow in row header.
                recordTable[row, 0].VisualModel = new VisualModelActiveRowHeader(row, ServiceProvider);

                // Enhanced enum combo box.
                var cell1 = recordTable[row, 1];
                var typeModel = new DataModelEnhancedEnum(typeof(int), ServiceProvider, EnhancedRecordTypes, new RecordTypeComboBoxFilter());
                cell1.DataModel = typeModel;

                // Dynamic units.
                var cell2 = recordTable[row, 2];
                var cell3 = recordTable[row, 3];
                // Columns 2 and 4 show values and 3 and 5 their units; all take the unit from the
                // record type of the row.
                var cell24ValueVM = new VisualModelDynamicUnit(cell2.VisualModel, GetTargetUnitType, VisualModelDynamicUnit.DisplayOption.Value, true);
                var cell3ValueVM = new VisualModelDynamicUnit(cell3.VisualModel, GetTargetUnitType, VisualModelDynamicUnit.DisplayOption.Unit, true);
                cell2.VisualModel = cell24ValueVM;
                cell3.VisualModel = cell3ValueVM;
                // Unit columns cannot be selected, so selection and copy stay on the value
                // columns.
                cell3.Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

                // Dynamic units, where columns 4 and 5 are the basic data's TargetY and its unit
                // (the other tabs have their own columns there, the messages tab maybe fewer).
                if (recordTable.GetColStyle(4)?.MappingName == "TargetY")
                {
                    var cell4 = recordTable[row, 4];
                    var cell5 = recordTable[row, 5];
                    var cellValueVM = new VisualModelDynamicUnit(cell4.VisualModel, GetTargetUnitType, VisualModelDynamicUnit.DisplayOption.Value, true);
                    var cellUnitVM = new VisualModelDynamicUnit(cell5.VisualModel, GetTargetUnitType, VisualModelDynamicUnit.DisplayOption.Unit, true);
                    cell4.VisualModel = cellValueVM;
                    cell5.VisualModel = cellUnitVM;
                    cell5.Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
                }

                // Insert EnableBackgroundColor in last column.
                var cell72 = recordTable[row, recordTable.Columns.Count - 1];
                cell72.VisualModel.BackColor = SystemColors.Info;
            }
        }

        /// <summary>
        /// Returns the unit type to coresponding table column.
        /// </summary>
        /// <param name="tableRow">The current row.</param>
        public UnitType GetTargetUnitType(int tableRow)
        {
            // The grid row is one above the list index because of the header row.
            CMMOBaseVarsT.RecordTypesEnum type = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1].Type.Value;
            switch (type)
            {
                case CMMOBaseVarsT.RecordTypesEnum.PosAbsolute:
                case CMMOBaseVarsT.RecordTypesEnum.PosRelativeN:
                case CMMOBaseVarsT.RecordTypesEnum.PosRelativeA:
                    return ServiceProvider.UnitTable["Position"];
                case CMMOBaseVarsT.RecordTypesEnum.Inactive:
                    break;
            }
            // Inactive and unknown types have no unit, so null is returned.
            return null;
        }

        /// <summary>
        /// Colors the current positioned record.
        /// </summary>
        public void ColorCurrentRecord()
        {
            //Recolor all record cells.
            for (int cnt = 1; cnt <= 31; cnt++) //1-31
            {
                recordTable[cnt, 0].Invalidate(new Position(cnt, 0));
            }
        }
    }
}
