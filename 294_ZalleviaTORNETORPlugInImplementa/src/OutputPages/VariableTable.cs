/*
 * Displays and edits a table of drive parameter entries in a grid bound to
 * Params.CMAX.VariableTable. Each row holds a PNU, an index, a display style, a read status value,
 * a control value and a comment. Raw values are handled as hex strings in PNUReadValue and
 * PNUWriteValue: per-item change handlers convert them into StatusValue and ControlValue for the
 * row's style, and validating an edited control cell converts the typed text back to eight-digit
 * hex. Values containing the error marker turn their cell red and get a fault tooltip. Reading,
 * writing and observation are requested by sending named commands to the service provider, and
 * observation stops when the device goes offline.
 */
using System;
using CMAXManager = Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;
using System.Globalization;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.DataModel;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
    /// <summary>
    /// This class shows the variable table.
    /// </summary>
    public class VariableTable : CMAXOutputPage, ITabSelection
    {
        #region members

        /// <summary>
        /// True while observation has been requested; UpdateObserveMode sends it with
        /// ObserveVariablesCommand and SetObserverButtonState mirrors it onto the checkbox.
        /// </summary>
        private bool m_observing;
        /// <summary>
        /// Marker searched for inside raw PNU values; any value containing it is treated as fault
        /// text, not as a number.
        /// </summary>
        private const string parameterErrorIdentifier = "Error 0x";
        /// <summary>
        /// Maps a PNU and index pair to the translation key of the PNU's name. It is built in
        /// InitSP before the first tooltip update needs it.
        /// </summary>
        private CMAXPNUObjectTranslationMapping pnuTranslationMapping;

        private System.ComponentModel.IContainer components;
        private TextBoxColumnStyle tbcPNU;
        private TextBoxColumnStyle tbcIndex;
        private Zallevia.EditorSDK.Forms.GroupBox grpVat;
        private Zallevia.EditorSDK.Forms.Button btnSave;
        private Zallevia.EditorSDK.Forms.Button btnLoad;
        private TextBoxColumnStyle tbcComment;
        private ComboBoxColumnStyle cbcDataStyle;
        private SDataGrid sDataGrid;
        private System.Windows.Forms.SaveFileDialog exportSaveFileDialog;
        private System.Windows.Forms.OpenFileDialog importOpenFileDialog;
        private Zallevia.EditorSDK.Forms.Button btnClear;
        private TextBoxColumnStyle tbcStatusValue;
        private TextBoxColumnStyle tbcControlValue;
        private Zallevia.EditorSDK.Forms.Button btnRead;
        private Zallevia.EditorSDK.Forms.Button btnWrite;
        private Zallevia.EditorSDK.Forms.CheckBox cbxAutomaticRead;

        #endregion

        #region public methods

        /// <summary>
        /// The help file name comes from the runtime type name, so a derived type gets its own help
        /// file.
        /// </summary>
        public VariableTable()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Init helpinfo
            HelpInfo.HelpFile = GetType().Name;
            HelpInfo.Bookmark = "OutputPageVariableTable";
            sDataGrid.HelpInfo.Bookmark = "VatDataGrid";
        }

        #endregion

        #region private methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void InitSP()
        {
            // The translation mapping must exist before UpdateItemToolTips runs at the end of this
            // method, because the tooltips are built from PNU names.
            base.InitSP();
            this.pnuTranslationMapping = new CMAXPNUObjectTranslationMapping(CMAXManager.TranslationsAccessor.GetTranslations(ServiceProvider));

            // set the databinding of the DataGrid
            sDataGrid.DataSource = Params.CMAX.VariableTable.GetVar().FullName;

            // The read, write and automatic-read controls are enabled through the device online
            // flag.
            btnRead.EnabledVarLink  = Params.Drives.Device.Status.Online;
            btnWrite.EnabledVarLink = Params.Drives.Device.Status.Online;
            cbxAutomaticRead.EnabledVarLink = Params.Drives.Device.Status.Online;

            // Captions and button texts are set from translation keys, and below each button's
            // help bookmark reuses its key.
            sDataGrid.RowHeaderColumn.Caption = Translations.VariableTableNumber.ID;
            tbcPNU.Caption  = Translations.VariableTablePNU.ID;
            tbcIndex.Caption  = Translations.VariableTableIndex.ID;
            cbcDataStyle.Caption  = Translations.VariableTableDataStyle.ID;
            tbcStatusValue.Caption  = Translations.VariableTableStatusValue.ID;
            tbcControlValue.Caption  = Translations.VariableTableControlValue.ID;
            tbcComment.Caption  = Translations.VariableTableComment.ID;
            grpVat.TranslationKey = Translations.VariableTable.ID;
            btnRead.TranslationKey = Translations.VariableTableRead.ID;
            btnWrite.TranslationKey = Translations.VariableTableWrite.ID;
            cbxAutomaticRead.TranslationKey = Translations.VariableTableObserve.ID;
            btnClear.TranslationKey = Translations.VariableTableClear.ID;
            btnLoad.TranslationKey = Translations.VariableTableLoad.ID;
            btnSave.TranslationKey = Translations.VariableTableSave.ID;

            // Init helpinfo
            btnRead.HelpInfo.Bookmark = btnRead.TranslationKey;
            btnWrite.HelpInfo.Bookmark = btnWrite.TranslationKey;
            cbxAutomaticRead.HelpInfo.Bookmark = cbxAutomaticRead.TranslationKey;
            btnLoad.HelpInfo.Bookmark = btnLoad.TranslationKey;
            btnSave.HelpInfo.Bookmark = btnSave.TranslationKey;
            btnClear.HelpInfo.Bookmark = btnClear.TranslationKey;

            // Everything attached here is detached again in CleanupSP; the per-item handlers are
            // attached by SetEventhandlers at the end.
            Params.Drives.Device.Status.Online.ValueChanged += OnlineValueChanged;
            ServiceProvider.TransTable.LanguageChanged += this.TransTable_LanguageChanged;
            this.sDataGrid.CellValidated += this.DataModelCellValidated;
            this.sDataGrid.CellCleared += DataModelCellCleared;
            this.sDataGrid.KeyDown += this.OnKeyDown;
            this.sDataGrid.Columns.ColumnWidthChanged += this.OnColumnWidthChanged;

            // Row headers show 1-based numbers, so they match table index plus one.
            this.UpdateRowNumbers();
            this.UpdateItemToolTips();
            SetEventhandlers();
        }

        /// <summary>
        ///  Cleanup after last usage.
        /// </summary>
        protected override void CleanupSP()
        {
            // Detaches what InitSP attached, including the per-item handlers, before the base
            // cleanup runs.
            Params.Drives.Device.Status.Online.ValueChanged -= OnlineValueChanged;
            this.sDataGrid.CellValidated -= DataModelCellValidated;
            this.sDataGrid.CellCleared -= DataModelCellCleared;
            this.sDataGrid.KeyDown -= this.OnKeyDown;
            this.sDataGrid.Columns.ColumnWidthChanged -= this.OnColumnWidthChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= OnlineValueChanged;
            ServiceProvider.TransTable.LanguageChanged -= this.TransTable_LanguageChanged;
            this.ResetEventhandlers();
            base.CleanupSP();
        }

        /// <summary>
        /// Attaches to the style, raw read and write values, PNU and index of each table item.
        /// Calls must stay paired with ResetEventhandlers, because attaching twice makes each
        /// handler run twice per change.
        /// </summary>
        private void SetEventhandlers()
        {
            foreach (CMAXVarsT.IVariableTableItemT vatItem in Params.CMAX.VariableTable)
            {
                vatItem.DataStyle.ValueChanging += DataStyleChanging;
                vatItem.DataStyle.ValueChanged += DataStyleChanged;
                vatItem.PNUReadValue.ValueChanged += ValueItemChanged;
                vatItem.PNUWriteValue.ValueChanged += ValueItemChanged;
                vatItem.PNU.ValueChanged += PNUIndexChanged;
                vatItem.Index.ValueChanged += PNUIndexChanged;
            }
            
            sDataGrid.DoubleClick += SDataGridDoubleClick;
        }

        private void ResetEventhandlers()
        {
            foreach (CMAXVarsT.IVariableTableItemT vatItem in Params.CMAX.VariableTable)
            {
                vatItem.DataStyle.ValueChanging -= DataStyleChanging;
                vatItem.DataStyle.ValueChanged -= DataStyleChanged;
                vatItem.PNUReadValue.ValueChanged -= ValueItemChanged;
                vatItem.PNUWriteValue.ValueChanged -= ValueItemChanged;
                vatItem.PNU.ValueChanged -= PNUIndexChanged;
                vatItem.Index.ValueChanged -= PNUIndexChanged;
            }

            sDataGrid.DoubleClick -= SDataGridDoubleClick;
        }

        private void UpdateRowNumbers()
        {
            // Row 0 is the header row, so numbering starts at row 1; grid row i shows table item i
            // - 1.
            for (int i = 0; i < sDataGrid.RowsCount; i++)
            {
                if (i > 0)
                {
                    sDataGrid[i, 0].Value = i;
                }
            }
        }

        /// <summary>
        /// When any column other than the last changes width, the last (Comment) column is
        /// stretched to reach the vertical scrollbar or, without one, the edge of the display area.
        /// Example: a border at 500 and a last column starting at 420 give 80, which is raised to
        /// AutoSizeMinWidth (350 in InitializeComponent).
        /// </summary>
        private static void UpdateLastColumnWidthChanged(SDataGrid sGrid, int Column)
        {
            if (Column != sGrid.ColumnsCount - 1)
            {
                int borderWidth = sGrid.VScrollBar != null ? sGrid.VScrollBar.Left : sGrid.DisplayRectangle.Width;
                sGrid.Columns[sGrid.ColumnsCount - 1].Width = borderWidth - sGrid.Columns[sGrid.ColumnsCount - 1].Left;
                //minimum width
                if (sGrid.Columns[sGrid.ColumnsCount - 1].Width < sGrid.AutoSizeMinWidth)
                {
                    sGrid.Columns[sGrid.ColumnsCount - 1].Width = sGrid.AutoSizeMinWidth;
                }
            }
        }

        private void ResetControlValueBackColor()
        {
            // Column 5 holds the control value, and table item i sits on grid row i + 1. The
            // normal colour returns and any fault tooltip is dropped.
            for (int i = 0; i < Params.CMAX.VariableTable.GetCount(); i++)
            {
                DataCell cell = (DataCell)sDataGrid[i + 1, 5];
                cell.BackColor = tbcPNU.DataStyle.BackColor;
                cell.ToolTipText = string.Empty;
            }
        }

        /// <summary>
        /// set every old value to ""  
        /// </summary>
        private void ClearVariableTable()
        {
            // Value handlers are detached first, so emptying the raw values does not push each
            // change through SetCellValue. The status and control cells (columns 4 and 5) are
            // recoloured directly instead.
            for (int i = 0; i < Params.CMAX.VariableTable.GetCount(); i++)
            {
                CMAXVarsT.IVariableTableItemT item = Params.CMAX.VariableTable[i];
                item.PNUReadValue.ValueChanged -= ValueItemChanged;
                item.PNUWriteValue.ValueChanged -= ValueItemChanged;
                ((DataCell)sDataGrid[i + 1, 4]).BackColor = tbcPNU.DataStyle.BackColor;
                ((DataCell)sDataGrid[i + 1, 5]).BackColor = tbcPNU.DataStyle.BackColor;
            }

            // Clears all values of the table variable at once. Afterwards each control value is
            // marked valid and DisplayEnable, which every grid column maps, is set false.
            Params.CMAX.VariableTable.GetVar().ClearValue();

            for (int i = 0; i < Params.CMAX.VariableTable.GetCount(); i++)
            {
                CMAXVarsT.IVariableTableItemT item = Params.CMAX.VariableTable[i];
                item.IsControlValueValid.Value = true;
                item.DisplayEnable.Value = false;
                // Reattached only after ClearValue, so later raw values are converted again.
                item.PNUReadValue.ValueChanged += ValueItemChanged;
                item.PNUWriteValue.ValueChanged += ValueItemChanged;
            }
        }

        private int GetTableIndex(CMAXVarsT.IVariableTableItemT element)
        {
            // Walks the table and compares by reference; returns -1 if the item is not found.
            int i = 0;

            foreach (CMAXVarsT.IVariableTableItemT item in Params.CMAX.VariableTable)
            {
                if (item != element)
                {
                    i++;
                }
                else
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Takes the table position from the sender's full name: the first dot-separated segment
        /// starting with Item gives the number, so a segment Item3 yields 3. It returns -1 when no
        /// segment matches, and Convert throws FormatException if the rest of the segment is not a
        /// number. Callers use the result directly as a table index.
        /// </summary>
        private static int GetTableIndex(object sender)
        {
            string senderFullName = ((SimpleVar)sender).FullName;
            int tableItemIndex = -1;
            string[] items = senderFullName.Split('.');
            
            foreach (string item in items)
            {
                if (item.StartsWith("Item"))
                {
                    string itemStringIndex = item.Replace("Item", "");
                    tableItemIndex = Convert.ToInt32(itemStringIndex, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                }
            }

            return tableItemIndex;
        }

        /// <summary>
        /// Splitting on the characters and joining the pieces drops them. For example, 0001_1010
        /// with space and underscore becomes 00011010.
        /// </summary>
        private static string RemoveChars(string oldString, Char[] charsToRemove)
        {
            string newString = "";
            string[] numberPieces = oldString.Split(charsToRemove);

            foreach (string number in numberPieces)
            {
                newString += number;
            }

            return newString;
        }


        #endregion

        #region private handler methods
        /// <summary>
        /// The tooltips hold translated PNU names, so they are rebuilt when the language changes.
        /// </summary>
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            this.UpdateItemToolTips();
        }

        /// <summary>
        /// displays PNU fault text in a MessageBox if valid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SDataGridDoubleClick(object sender, EventArgs e)
        {
            // Only mouse double-clicks are handled. A left double-click shows the focused cell's
            // tooltip as an error message, but not for column 1, whose tooltip is the PNU name
            // rather than fault text. A right double-click copies each PNU name into the item's
            // comment.
            MouseEventArgs mouseEventArguments = e as MouseEventArgs;
            if (mouseEventArguments == null)
            {
                return;
            }

            switch (mouseEventArguments.Button)
            {
                case MouseButtons.Left:
                    DataCell cell = (DataCell)this.sDataGrid.FocusCell;
                    if (cell.Column != 1 && cell.ToolTipText != null && cell.ToolTipText.Length > 0)
                    {
                        MessageBox.Show(cell.ToolTipText, Translations.MessageBoxParameterErrorTitle.TranslatedMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case MouseButtons.Right:
                    this.SetPNUNameAsItemComments();
                    break;
            }
        }

        private void OnlineValueChanged(object sender, EventArgs e)
        {
            // Only the switch to offline matters: observation is stopped and the checkbox cleared.
            // Going online leaves the mode unchanged.
            if (!Params.Drives.Device.Status.Online.Value)
            {
                if (m_observing)
                {
                    m_observing = false;
                    UpdateObserveMode();
                }
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Insert adds an empty item at the focused row. The grid row is one above the table
            // index, so focus on row 3 inserts at table index 2.
            if (e.KeyData == Keys.Insert && this.sDataGrid.FocusRow != null)
            {
                int index = this.sDataGrid.FocusRow.Index;
                InsertTableItem(index - 1);
            }
        }

        /// <summary>
        /// update column width (because it serves as a spacer).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnColumnWidthChanged(object sender, ColumnInfoEventArgs e)
        {
            // Sizes the last column of the grid that raised the event, based on the column that
            // changed.
            UpdateLastColumnWidthChanged((SDataGrid)e.Column.Grid, e.Column.Index);
        }

        private void DataModelCellCleared(object sender, CellEventArgs e)
        {
            Cell cell = (Cell)e.Cell;
            // Clearing a cell in the last (Comment) column removes the whole item; the row minus
            // one gives its table index.
            if (cell.Column == this.sDataGrid.ColumnsCount - 1)
            {
                DeleteTableItem(cell.Row - 1);
            }
        }
        
        private void DataModelCellValidated(object sender, CellEventArgs e)
        {
            OnCellValidated((Cell)e.Cell);
        }

        /// <summary>
        /// handling value conversion
        /// </summary>
        /// <param name="index">row index</param>
        /// <param name="column">column that is observed</param>
        /// <param name="src">source variable</param>
        /// <param name="dest">destination variable</param>
        /// <param name="oldValue"></param>
        private void SetCellValue(int index, int column, StringVar src, StringVar dest, string oldValue)
        {
            // Converts the raw value into the display variable for the row's style. A
            // FormatException means either fault text or a value that the numeric style cannot
            // show. The finally block settles both cases and sets the colour and tooltip in the
            // normal case. Column 4 is the status cell and column 5 the control cell of grid row
            // index + 1.
            try
            {
                UpdatePNUDisplayValue(src.Value, dest, Params.CMAX.VariableTable[index].DataStyle.Value);
            }
            //it could be a fault text, let's check it
            catch (FormatException)
            {
            }
            finally
            {
                DataCell cell = (DataCell)sDataGrid[index + 1, column];
                string sourceString = src.Value;

                //if we have a fault text
                if (sourceString.IndexOf(parameterErrorIdentifier) != -1)
                {
                    //red button color and new tooltip text
                    if (column == 5)
                    {
                        // For the control value, the fault text is kept in PNUWriteError and the
                        // raw write value is set back to the old value. That assignment is why
                        // ValueItemChanged detaches itself before calling here.
                        Params.CMAX.VariableTable[index].PNUWriteError.Value = sourceString;
                        src.Value = oldValue;
                        this.UpdatePNUDisplayValue(oldValue, dest, Params.CMAX.VariableTable[index].DataStyle.Value);
                    }

                    cell.BackColor = Color.Red;
                    // A left double-click shows this translated fault text in a message box.
                    cell.ToolTipText = this.GetFaultText(sourceString);
                }
                else
                {
                    if (column == 5)
                    {
                        Params.CMAX.VariableTable[index].PNUWriteError.Value = string.Empty;
                    }

                    //no fault text
                    cell.BackColor = tbcPNU.DataStyle.BackColor;
                    cell.ToolTipText = "";

                    // ConvertPNUValue sets this flag when a non-fault value cannot be parsed as
                    // hex for Dec, Hex or Bin. The item then falls back to text style, so the
                    // value can still be shown.
                    if (m_styleChanging)
                    {
                        Params.CMAX.VariableTable[index].DataStyle.Value = CMAXVarsT.VariableTableItemT.DataStyleEnum.Txt;
                        m_styleChanging = false;
                    }
                }
            }
        }

        /// <summary>
        /// update the PNU cell with actual PNU value
        /// </summary>
        /// <param name="source">new PNU value</param>
        /// <param name="dest">PNU item</param>
        /// <param name="style">data styple</param>
        private void UpdatePNUDisplayValue(string source, StringVar dest, CMAXVarsT.VariableTableItemT.DataStyleEnum style)
        {
            // ConvertPNUValue can throw, and callers decide how to handle that.
            dest.Value = ConvertPNUValue(style, source);
        }

        /// <summary>
        /// convert PNU value to diffrent dataStyles.
        /// </summary>
        /// <param name="style">data style to convert</param>
        /// <param name="PNUValue">pnu value</param>
        /// <returns></returns>
        private static string ConvertPNUValue(CMAXVarsT.VariableTableItemT.DataStyleEnum style, string PNUValue)
        {
            // The raw value is parsed as hex into an Int32. Bin pads to 32 digits and inserts
            // underscores from position 28 down to 4, so the earlier positions do not shift.
            // Example: 1A gives 26 for Dec, 0000001A for Hex, and
            // 0000_0000_0000_0000_0000_0000_0001_1010 for Bin; Txt returns the raw value. The
            // static m_styleChanging flag is reset on each call.
            string convertedValue = PNUValue;
            m_styleChanging = false;

            try
            {
                //convert it decimal from hex and Hex is the default value 
                int decValue = Convert.ToInt32(PNUValue, 16);

                switch (style)
                {
                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Dec:
                        convertedValue = Convert.ToString(decValue, 10);
                        break;

                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Hex:
                        convertedValue = string.Format(CultureInfo.InvariantCulture, "{0:X8}", decValue);
                        break;

                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Bin:
                        convertedValue = Convert.ToString(decValue, 2);
                        convertedValue = convertedValue.PadLeft(32, '0');
                        for (int i = 28; i > 0; i -= 4)
                        {
                            convertedValue = convertedValue.Insert(i, "_");
                        }
                        break;

                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Txt:
                        convertedValue = PNUValue;
                        break;
                }
            }
            catch (FormatException)
            {
                // Fault text is rethrown so that SetCellValue can colour the cell. Plain text that
                // cannot be parsed is kept as is only in Txt style; otherwise the flag tells
                // SetCellValue to switch the item to Txt.
                if (PNUValue.IndexOf(parameterErrorIdentifier) == -1)
                {
                    //no faulttext
                    if (style == CMAXVarsT.VariableTableItemT.DataStyleEnum.Txt)
                    {
                        convertedValue = PNUValue; //it was a PNU value which was not convertible.
                    }
                    else
                    {
                        m_styleChanging = true;  // set data style back to text
                        throw;
                    }
                }
                else
                {
                    throw; //handled by SetCellValue()
              }
            }
            catch (System.OverflowException)
            {
                // Values outside the Int32 range, like those that raise ArgumentException below,
                // are shown unchanged.
                convertedValue = PNUValue;
            }
            catch (System.ArgumentException)
            {
                convertedValue = PNUValue;
            }
            return convertedValue;
        }

        /// <summary>
        /// PNU or Index change event. Clears the old PNU Value and sets the tooltip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PNUIndexChanged(object sender, EventArgs e)
        {
            // The read value belonged to the previous PNU and index, so the StatusValue and
            // PNUReadValue of the same item are emptied; they are looked up by name on the
            // sender's parent. Emptying PNUReadValue also runs ValueItemChanged, which resets that
            // cell's colour. The PNU name tooltip is rebuilt afterwards.
            SimpleVar senderVar = (SimpleVar)sender;
            Variable valueVar = senderVar.Parent["StatusValue"];
            Variable oldPNUValue = senderVar.Parent["PNUReadValue"]; ;

            valueVar.Value = string.Empty;
            oldPNUValue.Value = string.Empty;

            UpdateItemToolTip(senderVar.Parent as CMAXVarsT.IVariableTableItemT);
        }

        private void SetPNUNameAsItemComments()
        {
            // Every comment is overwritten, with an empty string where no name is found.
            foreach (CMAXVarsT.IVariableTableItemT vtItem in Params.CMAX.VariableTable)
            {
                vtItem.Comment.Value = this.GetnameOfPNU(vtItem);
            }
        }

        private void UpdateItemToolTips()
        {
            foreach (CMAXVarsT.IVariableTableItemT vtItem in Params.CMAX.VariableTable)
            {
                this.UpdateItemToolTip(vtItem);
            }
        }

        private void UpdateItemToolTip(CMAXVarsT.IVariableTableItemT item)
        {
            // Failures are only written to the debug output, and the previous tooltip stays.
            try
            {
                int itemId = this.GetTableIndex(item);
                if (itemId != -1)
                {
                    // The name tooltip sits in column 1 (PNU) of grid row position + 1.
                    DataCell cell = (DataCell)sDataGrid[itemId + 1, 1];
                    cell.ToolTipText = this.GetnameOfPNU(item);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        private string GetnameOfPNU(CMAXVarsT.IVariableTableItemT item)
        {
            // Returns empty when the item is null, when PNU or index is invalid, when the key is
            // not in the translation table, or when any exception occurs.
            string name = string.Empty;
            try
            {
                if ((item != null) && (item.PNU.Valid) && (item.Index.Valid))
                {
                    int pnu = item.PNU.Value;
                    int index = item.Index.Value;
                    string translationKey = this.pnuTranslationMapping.GetTranslationKey(pnu, index);
                  
                    if (ServiceProvider.TransTable.Contains(translationKey))
                    {
                        name = ServiceProvider.TransTable[translationKey].TranslatedMsg;
                    }
                }
            }
            catch (Exception ex)  
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                // If invalid key is send to TransTable, exception is thrown: ignore exception!
            }
            return name;
        }
        #endregion
        #region cell checker


        /// <summary>
        /// Static, so all instances share it. ConvertPNUValue sets it and SetCellValue reads and
        /// clears it.
        /// </summary>
        static bool m_styleChanging = false;

        private void DataStyleChanging(object sender, VariableChangingEventArgs e)
        {
            // Runs before the style changes and can veto the change. For Dec, Hex and Bin the raw
            // read and write values must parse as hex, and a FormatException sets Cancel. An
            // invalid control value is first checked again under the new style, so cell text
            // rejected under the old style can now become valid. Switching to Txt always succeeds
            // and marks the control value valid.
            SimpleVar senderVar = (SimpleVar)sender;
            Variable pnuReadItem = senderVar.Parent["PNUReadValue"];
            Variable pnuWriteItem = senderVar.Parent["PNUWriteValue"];
            Variable isValidItem = senderVar.Parent["IsControlValueValid"];

            try
            {
                CMAXVarsT.VariableTableItemT.DataStyleEnum dataStyle = (CMAXVarsT.VariableTableItemT.DataStyleEnum)e.NewValue.IntValue;
                switch (dataStyle)
                {
                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Dec:
                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Hex:
                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Bin:
                        //this can throw exceptions too
                        if (pnuReadItem.Value.StringValue.Length > 0)
                            Convert.ToInt64(pnuReadItem.Value.StringValue, 16);

                        if (isValidItem.Value == false)
                        {
                            int tableIndex = GetTableIndex(sender);
                            this.ValidatedPNUWriteValue((Cell)this.sDataGrid[tableIndex + 1, 5], dataStyle);
                        }

                        if (pnuWriteItem.Value.StringValue.Length > 0)
                            Convert.ToInt64(pnuWriteItem.Value.StringValue, 16);
                        break;
                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Txt:
                        isValidItem.Value = true;
                        break;
                }
            }
            catch (FormatException)
            {
                e.Cancel = true;                //dont allow this PNU value in dec, bin or hex
            }
        }

        private void DataStyleChanged(object sender, EventArgs e)
        {
            // Shows both values again in the new style. A FormatException from the status
            // conversion also stops the control conversion, and the old display text stays.
            int index = GetTableIndex(sender);
            CMAXVarsT.VariableTableItemT.DataStyleEnum dataStyle = Params.CMAX.VariableTable[index].DataStyle.Value;
            CMAXVarsT.IVariableTableItemT variableTableItemT = Params.CMAX.VariableTable[index];
            
            try
            {
                this.UpdatePNUDisplayValue(variableTableItemT.PNUReadValue.Value, variableTableItemT.StatusValue, dataStyle);
                this.UpdatePNUDisplayValue(variableTableItemT.PNUWriteValue.Value, variableTableItemT.ControlValue, dataStyle);
            }
            catch (FormatException)
            { }
        }

        private void ValueItemChanged(object sender, EventArgs e)
        {
            // The sender's name decides the route: the read value feeds the status cell (column 4)
            // and the write value the control cell (column 5). The old value is passed so that a
            // write value carrying fault text can be restored.
            VariableChangedEventArgs vce = e as VariableChangedEventArgs;
            int index = GetTableIndex(sender);
            CMAXVarsT.IVariableTableItemT variableTableItemT = Params.CMAX.VariableTable[index];
            SimpleVar senderVar = (SimpleVar)sender;
            if (senderVar.Name == "PNUReadValue")
            {
                this.SetCellValue(index, 4, variableTableItemT.PNUReadValue, variableTableItemT.StatusValue, vce.OldValue.ToString());
            }
            else if (senderVar.Name == "PNUWriteValue")
            {
                // Detached while SetCellValue may set the old value back; otherwise that
                // assignment would raise this handler again for the same item.
                variableTableItemT.PNUWriteValue.ValueChanged -= ValueItemChanged;
                this.SetCellValue(index, 5, variableTableItemT.PNUWriteValue, variableTableItemT.ControlValue, vce.OldValue.ToString());
                variableTableItemT.PNUWriteValue.ValueChanged += ValueItemChanged;
            }
        }

        private void OnCellValidated(Cell cell)
        {
            // Only edits in the control value column (5) are converted; the row minus one is the
            // table index.
            if (cell.Column == 5)
            {
                ValidatedPNUWriteValue(cell, Params.CMAX.VariableTable[cell.Row - 1].DataStyle.Value);
            }
        }

        private void ValidatedPNUWriteValue(Cell cell, CMAXVarsT.VariableTableItemT.DataStyleEnum style)
        {
            // Converts the typed text to raw hex and stores it as the write value. Text that
            // cannot be parsed or is out of range only marks the control value invalid and leaves
            // PNUWriteValue unchanged; DataStyleChanging later uses that mark to try again under
            // another style.
            int index = cell.Row - 1;

            try
            {
                string cellValue = ConvertCellValue(cell.Value.ToString(), style);

                Params.CMAX.VariableTable[index].PNUWriteValue.Value = cellValue;
                Params.CMAX.VariableTable[index].IsControlValueValid.Value = true;
                cell.BackColor = tbcPNU.DataStyle.BackColor;
            }
            catch (FormatException)
            {
                Params.CMAX.VariableTable[index].IsControlValueValid.Value = false;
            }
            catch (System.OverflowException)
            {
                Params.CMAX.VariableTable[index].IsControlValueValid.Value = false;
            }
        }

        /// <summary>
        /// Converts typed text into eight-digit hex for writing. Examples: Dec 26 gives 0000001A,
        /// Dec -1 gives FFFFFFFF, Hex 1a gives 0000001A, and Bin 0001_1010 gives 0000001A once
        /// spaces and underscores are removed. Empty text and Txt style pass through unchanged.
        /// </summary>
        private static string ConvertCellValue(string cellValue, CMAXVarsT.VariableTableItemT.DataStyleEnum style)
        {
            string returnValue;
            if (cellValue.Length > 0)
            {
                switch (style)
                {
                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Dec:
                        returnValue = string.Format(CultureInfo.InvariantCulture, "{0:X8}", Convert.ToInt32(cellValue, CultureInfo.InvariantCulture));
                        break;
                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Hex:
                        returnValue = string.Format(CultureInfo.InvariantCulture, "{0:X8}", Convert.ToInt32(cellValue, 16));
                        break;
                    case CMAXVarsT.VariableTableItemT.DataStyleEnum.Bin:
                        cellValue = RemoveChars(cellValue, new Char[] {' ', '_'});
                        returnValue = string.Format(CultureInfo.InvariantCulture, "{0:X8}", Convert.ToInt32(cellValue, 2));
                        break;
                    default:
                        returnValue = cellValue;
                        break;
                }
            }
            else
            {
                returnValue = cellValue;
            }
            return returnValue;
        }

        private void sDataGrid_SizeChanged(object sender, EventArgs e)
        {
            // Passing column 1 makes the last column fill the remaining width again after a
            // resize.
            UpdateLastColumnWidthChanged((SDataGrid)sender, 1);
        }

        #endregion
        // ITabSelection - interface implementation

        #region public interface-methods

        public void OnSelection()
        {
            // Selecting the tab resets the observe flag and the checkbox without sending a
            // command; OnDeselection sends the stop request.
            SimulateMouseDown();
            m_observing = false;
            SetObserverButtonState();
        }

        public void OnDeselection()
        {
                // Leaving the tab always requests that observation stop, but m_observing is left
                // as is until the next selection.
                this.ServiceProvider.SendCommand("ObserveVariablesCommand", new CommandEventArgs(false));
        }

        public string[] GetCyclicCommands()
        {
            // No cyclic commands or intervals are provided.
            return null;
        }

        public int[] GetCyclicIntervals()
        {
            return null;
        }

        public bool IsValid()
        {
            return true;
        }
        #endregion
        #region handler methods
        /// <summary>
        /// read VAT and update.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("ReadVariablesCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
        }

        /// <summary>
        /// write VAT and set colors of control values back to normal.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Control cell colours and fault tooltips are cleared before the write command is
            // sent.
            this.ResetControlValueBackColor();
            this.ServiceProvider.SendCommand("WriteVariablesCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
        }
        
        /// <summary>
        /// switch observe mode on/off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnObserve_Click(object sender, EventArgs e)
        {
            // The checkbox click toggles the flag, and Checked is then set from the flag, so the
            // box follows m_observing.
            m_observing = !m_observing;
            UpdateObserveMode();
        }

        private void UpdateObserveMode()
        {
            // Sends the current flag: true starts observation and false stops it.
            this.ServiceProvider.SendCommand("ObserveVariablesCommand", new CommandEventArgs(m_observing));
            SetObserverButtonState();
        }

        private void SetObserverButtonState()
        {
            cbxAutomaticRead.Checked = m_observing;
        }

        /// <summary>
        /// save VAT to xml file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each item becomes a VariableTableItem, and the whole collection is serialized as
            // XML. FileMode.Create overwrites an existing file.
            exportSaveFileDialog.AddExtension = true;
            exportSaveFileDialog.Filter = "XML Files(*.xml)|*.xml";
            exportSaveFileDialog.FileName = "VariableTable.xml";

            DialogResult result = exportSaveFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                //get the path to save the parameter table
                string path = exportSaveFileDialog.FileName;

                //export the parameter table
                try
                {
                    using (FileStream fileStream = File.Open(path, FileMode.Create))
                    {
                        VariableTableItemCollection vtItems = new VariableTableItemCollection();

                        foreach (CMAXVarsT.IVariableTableItemT item in Params.CMAX.VariableTable)
                        {
                            vtItems.Add(VariableTableItem.CreateVariableTableItem(ServiceProvider, item));
                        }

                        XmlSerializer xmlWriter = new XmlSerializer(typeof(VariableTableItemCollection));
                        xmlWriter.Serialize(fileStream, vtItems);
                    }
                }
                catch (IOException ex)
                {
                    // IO and argument errors are reported through the message box command instead
                    // of being thrown.
                    this.ServiceProvider.SendCommand("ShowMessageBoxCommand", new MessageBoxCommandEventArgs("ExportFileError:\n" + ex.Message, "ErrorTitle", MessageBoxButtons.OK, MessageBoxIcon.Error));
                }
                catch (ArgumentException ex)
                {
                    this.ServiceProvider.SendCommand("ShowMessageBoxCommand", new MessageBoxCommandEventArgs(ex.Message, "ErrorTitle", MessageBoxButtons.OK, MessageBoxIcon.Error));
                }
            }
        }

        /// <summary>
        /// load VAT from xml file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The file is deserialized before the table is touched, so a file that fails to parse
            // leaves the table as it was.
            importOpenFileDialog.AddExtension = true;
            importOpenFileDialog.Filter = "XML Files(*.xml)|*.xml";

            DialogResult result = importOpenFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                //get the path to import the parameter table
                string path = importOpenFileDialog.FileName;

                using (FileStream fileStream = File.Open(path, FileMode.Open))
                {
                    
                    try
                    {
                        XmlSerializer xmlReader = new XmlSerializer(typeof(VariableTableItemCollection));

                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // DTDs are rejected and no external resources are resolved. A file with a
                        // DTD fails inside Deserialize, which wraps reader errors in
                        // InvalidOperationException, so it is reported by the handler below.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        XmlReader xmlInput = XmlReader.Create(fileStream, readerSettings);

                        VariableTableItemCollection importItems = (VariableTableItemCollection)xmlReader.Deserialize(xmlInput);

                        ClearVariableTable();
                        Params.CMAX.VariableTable.GetVar().SuspendValueChangedEvents();

                        // Copies at most as many items as the table holds. With 40 imported items
                        // and 20 rows only the first 20 are used; with 5 imported items, rows from
                        // the sixth on stay cleared.
                        for (int i = 0; i < importItems.Count && i < Params.CMAX.VariableTable.GetCount(); i++)
                        {
                            CMAXVarsT.IVariableTableItemT item = Params.CMAX.VariableTable[i];
                            item.PNU.Value = importItems[i].PNU;
                            item.Index.Value = importItems[i].Index;
                            // The stored style number is cast directly to the enum.
                            item.DataStyle.Value = (CMAXVarsT.VariableTableItemT.DataStyleEnum)importItems[i].DataStyle;
                            item.StatusValue.Value = importItems[i].StatusValue;
                            item.ControlValue.Value = importItems[i].ControlValue;
                            item.Comment.Value = importItems[i].Comment;
                        }
                    }
                    catch (InvalidOperationException ex)
                    {
                        this.ServiceProvider.SendCommand("ShowMessageBoxCommand", new MessageBoxCommandEventArgs("ImportFileError:\n" + ex.Message, "ErrorTitle", MessageBoxButtons.OK, MessageBoxIcon.Error));
                    }
                    finally
                    {
                        // Events are resumed even when filling the table fails. Otherwise the
                        // table would stop reporting changes.
                        Params.CMAX.VariableTable.GetVar().ResumeValueChangedEvents();
                    }
                }
            }
        }

        /// <summary>
        /// clear VAT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearVariableTable();
        }

        #endregion

        public void DeleteTableItem(int index)
        {
            // Removes the item at index by shifting each later item up one place and resetting the
            // last item to defaults (PNU 0, index 0, Dec style). Observation is paused and the
            // per-item handlers are detached, so copied intermediate values are not converted,
            // cleared by PNUIndexChanged or vetoed by DataStyleChanging. The observe state is
            // restored at the end.
            bool tempOberserving = m_observing;

            m_observing = false;
            UpdateObserveMode();
            
            ResetEventhandlers();

            // Example with 5 items and index 1: items 2, 3 and 4 move to 1, 2 and 3, and then item
            // 4 is reset.
            for (int i = index; i < Params.CMAX.VariableTable.GetCount() - 1; i++)
            {
                CMAXVarsT.IVariableTableItemT row1 = Params.CMAX.VariableTable[i + 1];
                CMAXVarsT.IVariableTableItemT row2 = Params.CMAX.VariableTable[i];

                row2.PNU.Value = row1.PNU.Value;
                row2.Index.Value = row1.Index.Value;
                row2.DataStyle.Value = row1.DataStyle.Value;
                row2.StatusValue.Value = row1.StatusValue.Value;
                row2.ControlValue.Value = row1.ControlValue.Value;
                row2.PNUReadValue.Value = row1.PNUReadValue.Value;
                row2.PNUWriteValue.Value = row1.PNUWriteValue.Value;
                row2.PNUWriteError.Value = row1.PNUWriteError.Value;
                row2.IsControlValueValid.Value = row1.IsControlValueValid.Value;
                row2.Comment.Value = row1.Comment.Value;
                row2.DisplayEnable.Value = row1.DisplayEnable.Value;
            }

            CMAXVarsT.IVariableTableItemT item = Params.CMAX.VariableTable[Params.CMAX.VariableTable.GetCount() - 1];
            item.DisplayEnable.Value = false;
            item.PNU.Value = 0;
            item.Index.Value = 0;
            item.DataStyle.Value = CMAXVarsT.VariableTableItemT.DataStyleEnum.Dec;
            item.StatusValue.Value = string.Empty;
            item.ControlValue.Value = string.Empty;
            item.PNUReadValue.Value = string.Empty;
            item.PNUWriteValue.Value = string.Empty;
            item.PNUWriteError.Value = string.Empty;
            item.IsControlValueValid.Value = true;
            item.Comment.Value = string.Empty;

            // Cell colours are not part of the data, so they are computed again from the moved
            // values: read values for the status column and stored write errors for the control
            // column.
            for (int i = 0; i < Params.CMAX.VariableTable.GetCount() - 1; i++)
            {
                SetCellColor((DataCell)this.sDataGrid[i + 1, 4], Params.CMAX.VariableTable[i].PNUReadValue.Value);
                SetCellColor((DataCell)this.sDataGrid[i + 1, 5], Params.CMAX.VariableTable[i].PNUWriteError.Value);
            }
            
            SetEventhandlers();

            m_observing = tempOberserving;
            UpdateObserveMode();
        }

        public void InsertTableItem(int index)
        {
            // Opens an empty slot at index by shifting items down from the end, so the last item's
            // contents are overwritten. The slot is then reset to defaults. Observation and
            // handlers are handled as in DeleteTableItem.
            bool tempOberserving = m_observing;

            m_observing = false;
            UpdateObserveMode();

            ResetEventhandlers();

            // Runs from the end, so each item is copied before it is overwritten. With 5 items and
            // index 1, items 3, 2 and 1 move to 4, 3 and 2.
            for (int i = Params.CMAX.VariableTable.GetCount() - 1; i > index && i > 0; i--)
            {
                CMAXVarsT.IVariableTableItemT row1 = Params.CMAX.VariableTable[i - 1];
                CMAXVarsT.IVariableTableItemT row2 = Params.CMAX.VariableTable[i];

                row2.PNU.Value = row1.PNU.Value;
                row2.Index.Value = row1.Index.Value;
                row2.DataStyle.Value = row1.DataStyle.Value;
                row2.StatusValue.Value = row1.StatusValue.Value;
                row2.ControlValue.Value = row1.ControlValue.Value;
                row2.PNUReadValue.Value = row1.PNUReadValue.Value;
                row2.PNUWriteValue.Value = row1.PNUWriteValue.Value;
                row2.PNUWriteError.Value = row1.PNUWriteError.Value;
                row2.IsControlValueValid.Value = row1.IsControlValueValid.Value;
                row2.Comment.Value = row1.Comment.Value;
                row2.DisplayEnable.Value = row1.DisplayEnable.Value;

            }

            CMAXVarsT.IVariableTableItemT item = Params.CMAX.VariableTable[index];
            item.PNU.Value = 0;
            item.Index.Value = 0;
            item.DataStyle.Value = CMAXVarsT.VariableTableItemT.DataStyleEnum.Dec;
            item.StatusValue.Value = string.Empty;
            item.ControlValue.Value = string.Empty;
            item.PNUReadValue.Value = string.Empty;
            item.PNUWriteValue.Value = string.Empty;
            item.PNUWriteError.Value = string.Empty;
            item.IsControlValueValid.Value = true;
            item.Comment.Value = string.Empty;
            item.DisplayEnable.Value = false;

            for (int i = 0; i < Params.CMAX.VariableTable.GetCount(); i++)
            {
                SetCellColor((DataCell)this.sDataGrid[i + 1, 4], Params.CMAX.VariableTable[i].PNUReadValue.Value);
                SetCellColor((DataCell)this.sDataGrid[i + 1, 5], Params.CMAX.VariableTable[i].PNUWriteError.Value);
            }

            SetEventhandlers();

            m_observing = tempOberserving;
            UpdateObserveMode();
        }

        /// <summary>
        /// Applies the same colour and tooltip rule as SetCellValue without changing any value.
        /// </summary>
        private void SetCellColor(DataCell cell, string pnuValue)
        {
            //if we have a fault text
            if (pnuValue.IndexOf(parameterErrorIdentifier) != -1)
            {
                //red button color and new tooltip text
                cell.BackColor = Color.Red;
                cell.ToolTipText = this.GetFaultText(pnuValue);
            }
            else
            {
                //no fault text
                cell.BackColor = tbcPNU.DataStyle.BackColor;
                cell.ToolTipText = "";
            }
        }

        /// <summary>
        /// Example: "Error 0x1A" gives "0x1A". Convert with base 16 accepts the "0x" prefix, so the
        /// result is 26 and the key is "DRAVOLIXError.26". If there is no translation, the raw source
        /// text is shown. Without "0x" the result is empty.
        /// </summary>
        private string GetFaultText(string source)
        {
            string faultText = "";
            int index = source.IndexOf("0x");

            if (index != -1)
            {
                //Get the hexadecimal code
                faultText = source.Substring(index);

                //convert it to decimal
                int result = Convert.ToInt32(faultText, 16);

                string faultCode = "DRAVOLIXError." + result;
                faultText = ServiceProvider.TransTable.Translate(faultCode);

                if (faultText == null)
                {
                    faultText = source;
                }
            }

            return faultText;
        }

        #region Component Designer generated code

        /// <summary>
        /// After the row header column (0), the column styles are added in the order PNU, Index,
        /// DataStyle, StatusValue, ControlValue and Comment. That order gives the column numbers 1
        /// to 6 used throughout the handlers, so changing it shifts those indices.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sDataGrid = new SDataGrid();
            this.tbcPNU = new TextBoxColumnStyle();
            this.tbcIndex = new TextBoxColumnStyle();
            this.cbcDataStyle = new ComboBoxColumnStyle();
            this.tbcStatusValue = new TextBoxColumnStyle();
            this.tbcControlValue = new TextBoxColumnStyle();
            this.tbcComment = new TextBoxColumnStyle();
            this.grpVat = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.cbxAutomaticRead = new Zallevia.EditorSDK.Forms.CheckBox();
            this.btnClear = new Zallevia.EditorSDK.Forms.Button();
            this.btnSave = new Zallevia.EditorSDK.Forms.Button();
            this.btnLoad = new Zallevia.EditorSDK.Forms.Button();
            this.btnRead = new Zallevia.EditorSDK.Forms.Button();
            this.btnWrite = new Zallevia.EditorSDK.Forms.Button();
            this.exportSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.importOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.sDataGrid)).BeginInit();
            this.grpVat.SuspendLayout();
            this.SuspendLayout();
            // 
            // sDataGrid
            // 
            this.sDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.sDataGrid.AutoSizeMinWidth = 350;
            this.sDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sDataGrid.ColumnStyles.AddRange(new ColumnStyle[] {
                this.tbcPNU,
                this.tbcIndex,
                this.cbcDataStyle,
                this.tbcStatusValue,
                this.tbcControlValue,
                this.tbcComment});
            this.sDataGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sDataGrid.DataSource = null;
            this.sDataGrid.GridToolTipActive = true;
            this.sDataGrid.Location = new System.Drawing.Point(4, 6);
            this.sDataGrid.Name = "sDataGrid";
            this.sDataGrid.RowHeaderColumn.Caption = "Number";
            this.sDataGrid.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.sDataGrid.RowHeaderColumn.DisplayEnableMapping = "DisplayEnable";
            this.sDataGrid.RowHeaderColumn.HeaderHeight = 40;
            this.sDataGrid.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.sDataGrid.RowHeaderColumn.HeaderStyle.WordWrap = true;
            this.sDataGrid.RowHeaderColumn.Translate = true;
            this.sDataGrid.RowHeaderColumn.Width = 30;
            this.sDataGrid.Size = new System.Drawing.Size(516, 208);
            this.sDataGrid.SmallImageList = null;
            this.sDataGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sDataGrid.TabIndex = 1;
            this.sDataGrid.SizeChanged += new System.EventHandler(this.sDataGrid_SizeChanged);
            // 
            // tbcPNU
            // 
            this.tbcPNU.Caption = "PNU";
            this.tbcPNU.DataStyle.AllowResizeWidth = true;
            this.tbcPNU.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.tbcPNU.DataStyle.ToolTipText = null;
            this.tbcPNU.DisplayEnableMapping = "DisplayEnable";
            this.tbcPNU.HeaderStyle.AllowResizeWidth = true;
            this.tbcPNU.HeaderStyle.ToolTipText = null;
            this.tbcPNU.MappingName = "PNU";
            this.tbcPNU.Translate = true;
            this.tbcPNU.Width = 60;
            // 
            // tbcIndex
            // 
            this.tbcIndex.Caption = "VatIndex";
            this.tbcIndex.DataStyle.AllowResizeWidth = true;
            this.tbcIndex.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.tbcIndex.DataStyle.ToolTipText = null;
            this.tbcIndex.DisplayEnableMapping = "DisplayEnable";
            this.tbcIndex.HeaderStyle.AllowResizeWidth = true;
            this.tbcIndex.HeaderStyle.ToolTipText = null;
            this.tbcIndex.MappingName = "Index";
            this.tbcIndex.Translate = true;
            this.tbcIndex.Width = 60;
            // 
            // cbcDataStyle
            // 
            this.cbcDataStyle.Caption = "VatDataStyle";
            this.cbcDataStyle.DataStyle.AllowResizeWidth = true;
            this.cbcDataStyle.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.cbcDataStyle.DataStyle.ToolTipText = null;
            this.cbcDataStyle.DisplayEnableMapping = "DisplayEnable";
            this.cbcDataStyle.HeaderStyle.AllowResizeWidth = true;
            this.cbcDataStyle.HeaderStyle.ToolTipText = null;
            this.cbcDataStyle.HeaderStyle.WordWrap = true;
            this.cbcDataStyle.MappingName = "DataStyle";
            this.cbcDataStyle.Translate = true;
            this.cbcDataStyle.Width = 60;
            // 
            // tbcStatusValue
            // 
            this.tbcStatusValue.Caption = "VatStatusValue";
            this.tbcStatusValue.DataStyle.AllowResizeWidth = true;
            this.tbcStatusValue.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.tbcStatusValue.DataStyle.ToolTipText = null;
            this.tbcStatusValue.DisplayEnableMapping = "DisplayEnable";
            this.tbcStatusValue.Editable = false;
            this.tbcStatusValue.HeaderStyle.AllowResizeWidth = true;
            this.tbcStatusValue.HeaderStyle.ToolTipText = null;
            this.tbcStatusValue.MappingName = "StatusValue";
            this.tbcStatusValue.Translate = true;
            this.tbcStatusValue.Width = 100;
            // 
            // tbcControlValue
            // 
            this.tbcControlValue.Caption = "VatControlValue";
            this.tbcControlValue.DataStyle.AllowResizeWidth = true;
            this.tbcControlValue.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.tbcControlValue.DataStyle.ToolTipText = null;
            this.tbcControlValue.DisplayEnableMapping = "DisplayEnable";
            this.tbcControlValue.HeaderStyle.AllowResizeWidth = true;
            this.tbcControlValue.HeaderStyle.ToolTipText = null;
            this.tbcControlValue.MappingName = "ControlValue";
            this.tbcControlValue.Translate = true;
            this.tbcControlValue.Width = 100;
            // 
            // tbcComment
            // 
            this.tbcComment.Caption = "VatComment";
            this.tbcComment.DataStyle.ToolTipText = null;
            this.tbcComment.DisplayEnableMapping = "DisplayEnable";
            this.tbcComment.HeaderStyle.ToolTipText = null;
            this.tbcComment.MappingName = "Comment";
            // 
            // grpVat
            // 
            this.grpVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpVat.ComponentsEnabled = true;
            this.grpVat.Controls.Add(this.cbxAutomaticRead);
            this.grpVat.Controls.Add(this.btnClear);
            this.grpVat.Controls.Add(this.btnSave);
            this.grpVat.Controls.Add(this.btnLoad);
            this.grpVat.Controls.Add(this.btnRead);
            this.grpVat.Controls.Add(this.btnWrite);
            this.grpVat.Location = new System.Drawing.Point(524, 0);
            this.grpVat.Name = "grpVat";
            this.grpVat.Size = new System.Drawing.Size(136, 216);
            this.grpVat.TabIndex = 2;
            this.grpVat.TabStop = false;
            this.grpVat.Text = "VariableTable";
            this.grpVat.TranslationKey = "VariableTable";
            // 
            // cbxAutomaticRead
            // 
            this.cbxAutomaticRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxAutomaticRead.CheckedVarLink = null;
            this.cbxAutomaticRead.HelpInfo.Bookmark = "AutoRead";
            this.cbxAutomaticRead.Location = new System.Drawing.Point(8, 18);
            this.cbxAutomaticRead.Name = "cbxAutomaticRead";
            this.cbxAutomaticRead.Size = new System.Drawing.Size(120, 23);
            this.cbxAutomaticRead.TabIndex = 6;
            this.cbxAutomaticRead.Text = "VATAutomaticRead";
            this.cbxAutomaticRead.Click += new System.EventHandler(this.btnObserve_Click);
            // 
            // btnClear
            // 
            this.btnClear.Command = null;
            this.btnClear.HelpInfo.Bookmark = "Homing";
            this.btnClear.ImageIndex = 0;
            this.btnClear.Location = new System.Drawing.Point(8, 170);
            this.btnClear.MouseDownCommand = null;
            this.btnClear.MouseUpCommand = null;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(120, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear";
            this.btnClear.TranslationKey = "VatClearButton";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Command = null;
            this.btnSave.Location = new System.Drawing.Point(8, 139);
            this.btnSave.MouseDownCommand = null;
            this.btnSave.MouseUpCommand = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TranslationKey = "VatSaveButton";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Command = null;
            this.btnLoad.Location = new System.Drawing.Point(8, 108);
            this.btnLoad.MouseDownCommand = null;
            this.btnLoad.MouseUpCommand = null;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(120, 23);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Load";
            this.btnLoad.TranslationKey = "VatLoadButton";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Command = null;
            this.btnRead.Location = new System.Drawing.Point(8, 48);
            this.btnRead.MouseDownCommand = null;
            this.btnRead.MouseUpCommand = null;
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(120, 23);
            this.btnRead.TabIndex = 0;
            this.btnRead.Text = "Read";
            this.btnRead.TranslationKey = "VatReadButton";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWrite.Command = null;
            this.btnWrite.Location = new System.Drawing.Point(8, 78);
            this.btnWrite.MouseDownCommand = null;
            this.btnWrite.MouseUpCommand = null;
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(120, 23);
            this.btnWrite.TabIndex = 2;
            this.btnWrite.Text = "Write";
            this.btnWrite.TranslationKey = "VatWriteButton";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // exportSaveFileDialog
            // 
            this.exportSaveFileDialog.DefaultExt = "*.xml";
            this.exportSaveFileDialog.Title = "Export ...";
            // 
            // importOpenFileDialog
            // 
            this.importOpenFileDialog.DefaultExt = "*.xml";
            this.importOpenFileDialog.Title = "Import...";
            // 
            // VariableTable
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.sDataGrid);
            this.Controls.Add(this.grpVat);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.Name = "VariableTable";
            this.Size = new System.Drawing.Size(667, 216);
            ((System.ComponentModel.ISupportInitialize)(this.sDataGrid)).EndInit();
            this.grpVat.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
