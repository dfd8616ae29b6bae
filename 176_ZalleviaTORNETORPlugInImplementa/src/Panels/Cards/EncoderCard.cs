/*
 * An option card page that shows one card's encoder list in an editable grid. The layout is
 * transposed: each encoder row of the underlying table becomes a grid column, and each table
 * column becomes a grid row. InitSP builds a VarDataTable over the card's encoder array variable,
 * sizes the grid, creates the header and data cells, then fills in the header text. mappingTable
 * links each table column to the cells that show it, so a ColumnChanged event repaints only those
 * cells. A language change rewrites the headers, and CleanupSP removes both event handlers that
 * InitSP added.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using SourceCell = SourceGrid2.Cells;
using VirtualCell = SourceGrid2.Cells.Virtual;
using RealCell = SourceGrid2.Cells.Real;
using SourceGrid2;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
	/// <summary>
	/// Summary description for EncoderCard.
	/// </summary>
	public class EncoderCard : BaseCard
	{
        /// <summary>
        /// Designer column styles, captioned Encoder1 and Encoder2 and marked for translation.
        /// </summary>
        private TextBoxColumnStyle column1;
        private TextBoxColumnStyle column2;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable gridTable;
        /// <summary>
        /// Created in InitSP and null before that, so CleanupSP and the event handler depend on
        /// InitSP having run.
        /// </summary>
        private VarDataTable dataTable;
        /// <summary>
        /// Maps each DataColumn of dataTable to an ArrayList of the grid cells bound to it. It is
        /// filled in SetupGridTable.
        /// </summary>
        private Hashtable mappingTable;

        /// <summary>
        /// Nothing in this class assigns it, so Dispose skips it while it stays null.
        /// </summary>
        private Container components = null;

		public EncoderCard(OptionCardConfiguration cardConfiguration)
            : base(cardConfiguration)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

            // The grid's help bookmark is its control name, and the card's help file is its type
            // name.
            gridTable.HelpInfo.Bookmark = gridTable.Name;
            HelpInfo.HelpFile = this.GetType().Name;

			// Embedded bitmap resource name assigned to the inherited PictureResource. It must
			// match the assembly's manifest resource name exactly.
			PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Encoder.bmp";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer Code

		/// <summary>
		/// Required method for Designer support - don't modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridTable = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.column1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.column2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this.gridTable)).BeginInit();
            this.SuspendLayout();
            // 
            // cardPicture
            // 
            this.cardPicture.HelpInfo.Bookmark = "";
            this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
            this.cardPicture.HelpInfo.HelpFile = null;
            this.cardPicture.Name = "cardPicture";
            // 
            // ghostBoxDefaultInfo
            // 
            this.ghostBoxDefaultInfo.Name = "ghostBoxDefaultInfo";
            this.ghostBoxDefaultInfo.TabIndex = 0;
            // 
            // gridTable
            // 
            this.gridTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.ShowAll;
            this.gridTable.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.column1,
            this.column2});
            this.gridTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.gridTable.DistanceBorderBottom = 5;
            this.gridTable.DistanceBorderRight = 5;
            this.gridTable.EnableClearRow = true;
            this.gridTable.EnableDefaults = false;
            this.gridTable.GridToolTipActive = true;
            this.gridTable.HighlightSelColHeader = true;
            this.gridTable.HighlightSelRowHeader = true;
            this.gridTable.Location = new System.Drawing.Point(72, 100);
            this.gridTable.Name = "gridTable";
            this.gridTable.PositionTableNumbersOffset = 1;
            ((Zallevia.EditorSDK.Forms.Grid.HeaderCellStyle)(this.gridTable.RowHeaderColumn.DataStyle)).TextAlignment = SourceLibrary.Drawing.ContentAlignment.BaseLineLeft;
            ((Zallevia.EditorSDK.Forms.Grid.HeaderCellStyle)(this.gridTable.RowHeaderColumn.HeaderStyle)).TextAlignment = SourceLibrary.Drawing.ContentAlignment.BaseLineLeft;
            this.gridTable.RowHeaderColumn.Width = 150;
            this.gridTable.SelectedRowIndexVarName = null;
            this.gridTable.Size = new System.Drawing.Size(504, 162);
            this.gridTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.ByHeight;
            this.gridTable.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(2047));
            this.gridTable.TabIndex = 1;
            // 
            // column1
            // 
            this.column1.Caption = "Encoder1";
            this.column1.MappingName = "";
            this.column1.Translate = true;
            this.column1.Width = 175;
            // 
            // column2
            // 
            this.column2.Caption = "Encoder2";
            this.column2.MappingName = "";
            this.column2.Translate = true;
            this.column2.Width = 175;
            // 
            // EncoderCard
            // 
            this.Controls.Add(this.gridTable);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "EncoderCard";
            this.Size = new System.Drawing.Size(1085, 486);
            this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
            this.Controls.SetChildIndex(this.cardPicture, 0);
            this.Controls.SetChildIndex(this.gridTable, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridTable)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        #region methods

        protected override void InitSP()
        {
            base.InitSP();

            ServiceProvider.TransTable.LanguageChanged += TransTable_LanguageChanged;
            // The card is chosen by CardIndex. The as-cast gives null if the global variable is
            // not an ArrayVar.
            ArrayVar encoderListVar = ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].Encoder.EncoderList.Fullname] as ArrayVar;
            dataTable = new VarDataTable(encoderListVar);
            dataTable.ColumnChanged += dataTable_ColumnChanged;
            
            // Redim takes rows first, then columns, with one extra of each for the headers. For
            // example, 7 table columns and 2 encoder rows give a grid of 8 rows by 3 columns.
            gridTable.Redim(dataTable.Columns.Count + 1, dataTable.Rows.Count + 1);
            
            // SetupGridTable must run before SetupHeaders, because it creates the header cells
            // that SetupHeaders writes text into. The statements after SetupHeaders then make the
            // two encoder column headers unselectable.
            SetupGridTable();
            SetupHeaders();

            ((SourceCell.ICellVirtual)gridTable[0, 1]).Behaviors.Clear();
            ((SourceCell.ICellVirtual)gridTable[0, 1]).Behaviors.Add(new SourceGrid2.BehaviorModels.Unselectable());
            ((SourceCell.ICellVirtual)gridTable[0, 2]).Behaviors.Clear();
            ((SourceCell.ICellVirtual)gridTable[0, 2]).Behaviors.Add(new SourceGrid2.BehaviorModels.Unselectable());

            // The row header column can't be resized or sorted.
            gridTable.RowHeaderColumn.DataStyle.AllowResizeHeight = false;
            gridTable.RowHeaderColumn.DataStyle.AllowResizeWidth = false;
            gridTable.RowHeaderColumn.HeaderStyle.AllowSort = false;

            // Every cell in grid column 0, which holds the row headers, has its behaviors replaced
            // by Unselectable, so clicking a header does not select it.
            foreach (SourceCell.ICellVirtual virtualCell in gridTable.Columns[0].Cells)
            {
                SourceCell.ICell iCell = virtualCell as SourceCell.ICell;
                iCell.Behaviors.Clear();
                iCell.Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
            }
        }

        protected override void CleanupSP()
        {
            // Removes the same two handlers InitSP added, before the base cleanup, so the card
            // stops receiving those events.
            ServiceProvider.TransTable.LanguageChanged -= TransTable_LanguageChanged;
            dataTable.ColumnChanged -= dataTable_ColumnChanged;
            base.CleanupSP();
        }
        #endregion

        #region event handlers
        private void dataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Finds the cells bound to the changed column and invalidates each one so it redraws
            // with the new value.
            ArrayList cells = (ArrayList)mappingTable[e.Column];
            foreach (RealCell.Cell cell in cells)
            {
                // When the event arrives on a thread other than the control's, the repaint is
                // queued with BeginInvoke instead of calling Invalidate directly.
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(cell.Invalidate));
                }
                else
                {
                    cell.Invalidate();
                }
            }
        }
        
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            // Rewrites the translated row header texts in the new language.
            SetupHeaders();
        }
        #endregion

        #region private methods
        
        /// <summary>
        /// Builds the header cells first, then one group of data cells for each table column index
        /// from 0 to 6. Table row i goes to grid column i+1, and table column k goes to grid row
        /// k+1.
        /// </summary>
        private void SetupGridTable()
        {
            mappingTable = new System.Collections.Hashtable();
            ArrayList cellsList = new ArrayList();

            for(int col=1; col<gridTable.Columns.Count; col++)
            {
                SourceGrid2.Cells.Real.ColumnHeader headerCell = new SourceGrid2.Cells.Real.ColumnHeader();
                gridTable.SetCell(0, col, headerCell);
            }

            for(int row=1; row<gridTable.Rows.Count; row++)
            {
                SourceGrid2.Cells.Real.RowHeader headerCell = new SourceGrid2.Cells.Real.RowHeader();
                headerCell.TextAlignment = SourceLibrary.Drawing.ContentAlignment.BaseLineLeft;
                
                gridTable.SetCell(row, 0, headerCell);
            }

            #region Encoder 1 Column

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataCell cell = new DataCell(dataTable.Rows[i], dataTable.Columns[0]);
                // The rows titled name, increments, factor and offset use text boxes, while
                // encoder type and evaluation use combo boxes.
                cell.DataModel = new DModelTextBox(typeof(object));
                cell.VisualModel = new VModelText();
                gridTable.SetCell(1, i + 1, cell);
                cellsList.Add(cell);
            }
            // A clone is stored because cellsList is cleared and reused for the next column.
            // Storing the list itself would make every entry share one list, which ends up empty
            // after the last Clear.
            mappingTable.Add(dataTable.Columns[0], cellsList.Clone());
            cellsList.Clear();
            #endregion

            #region Encoder 2 Column
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataCell cell = new DataCell(dataTable.Rows[i], dataTable.Columns[1]);
                cell.DataModel = new DModelComboBox(typeof(object));
                cell.VisualModel = new VModelComboBox();
                gridTable.SetCell(2, i + 1, cell);
                cellsList.Add(cell);
            }
            mappingTable.Add(dataTable.Columns[1], cellsList.Clone());
            cellsList.Clear();
            #endregion

            #region Evaluation Column
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataCell cell = new DataCell(dataTable.Rows[i], dataTable.Columns[2]);
                cell.DataModel = new DModelComboBox(typeof(object));
                cell.VisualModel = new VModelComboBox();
                gridTable.SetCell(3, i + 1, cell);
                cellsList.Add(cell);
            }
            mappingTable.Add(dataTable.Columns[2], cellsList.Clone());
            cellsList.Clear();
            #endregion

            #region Increments Column
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataCell cell = new DataCell(dataTable.Rows[i], dataTable.Columns[3]);
                cell.DataModel = new DModelTextBox(typeof(object));
                cell.VisualModel = new VModelText();
                gridTable.SetCell(4, i + 1, cell);
                cellsList.Add(cell);
            }
            mappingTable.Add(dataTable.Columns[3], cellsList.Clone());
            cellsList.Clear();
            #endregion

            #region Factor Column
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataCell cell = new DataCell(dataTable.Rows[i], dataTable.Columns[4]);
                cell.DataModel = new DModelTextBox(typeof(object));
                cell.VisualModel = new VModelText();
                gridTable.SetCell(5, i + 1, cell);
                cellsList.Add(cell);
            }
            mappingTable.Add(dataTable.Columns[4], cellsList.Clone());
            cellsList.Clear();
            #endregion

            #region Offset Column
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataCell cell = new DataCell(dataTable.Rows[i], dataTable.Columns[5]);
                cell.DataModel = new DModelTextBox(typeof(object));
                cell.VisualModel = new VModelText();
                gridTable.SetCell(6, i + 1, cell);
                cellsList.Add(cell);
            }
            mappingTable.Add(dataTable.Columns[5], cellsList.Clone());
            cellsList.Clear();
            #endregion

            #region Suppress Sensor Error Column
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // The suppress-sensor-error row uses CheckBoxCell, without setting any data or
                // visual model.
                CheckBoxCell cell = new CheckBoxCell(dataTable.Rows[i], dataTable.Columns[6]);
                gridTable.SetCell(7, i + 1, cell);
                cellsList.Add(cell);
            }
            mappingTable.Add(dataTable.Columns[6], cellsList.Clone());
            cellsList.Clear();
            #endregion

            // Ends initialization and recalculates the grid size for the new cell layout.
            gridTable.EndInit();
            this.gridTable.OnUpdateSize();
        }
        
        private void SetupHeaders()
        {
            // Header writes are bracketed by BeginInit and EndInit.
            gridTable.BeginInit();

            // The two encoder column headers are fixed English text. The row headers below come
            // from the translation table, so only they change on a language switch.
            gridTable[0, 1].Value = "Encoder 1";
            gridTable[0, 2].Value = "Encoder 2";

            gridTable[1, 0].Value = ServiceProvider.TransTable.Translate("OptionCard_Column_Name");
            gridTable[2, 0].Value = ServiceProvider.TransTable.Translate("Encoder_Column_EncoderType");
            gridTable[3, 0].Value = ServiceProvider.TransTable.Translate("Encoder_Column_Evaluation");
            gridTable[4, 0].Value = ServiceProvider.TransTable.Translate("Encoder_Column_Increments");
            gridTable[5, 0].Value = ServiceProvider.TransTable.Translate("Encoder_Column_Factor");
            gridTable[6, 0].Value = ServiceProvider.TransTable.Translate("Encoder_Column_Offset");
            gridTable[7, 0].Value = ServiceProvider.TransTable.Translate("OptionCard_Column_SuppressSensorError");

            gridTable.EndInit();
        }

        /// <summary>
        /// Copy requires exactly one selected grid column, which means one encoder.
        /// </summary>
        private bool IsValidForCopy()
        {
            return gridTable.Selection.SelectedColumns.Length == 1;
        }

        /// <summary>
        /// Checks the clipboard text against the type of the first selected cell's variable.
        /// </summary>
        private bool IsValidForPaste()
        {
            if (gridTable.Selection.SelectedColumns.Length == 1)
            {
                DataCell cell = (DataCell) gridTable.Selection.GetCells()[0];
                string varType = cell.Variable.VariableType;
                bool isEnum = cell.Variable.EnumEntries != null;

                IDataObject dataObject = Clipboard.GetDataObject();
                object data = dataObject.GetData(DataFormats.Text);
                try
                {
                    // For "bool", the text "true" passes, but "1" throws FormatException and gives
                    // false. For "double", "1.5" passes because parsing uses the invariant
                    // culture, where '.' is the decimal point.
                    switch (varType)
                    {
                        case "bool":
                            Convert.ToBoolean(data, System.Globalization.CultureInfo.InvariantCulture);
                            return true;

                        case "int":
                            int value = Convert.ToInt32(data, System.Globalization.CultureInfo.InvariantCulture);
                            // For an int backed by an enum, the parsed number must also appear in
                            // EnumEntries. For example, 3 is rejected unless the entries contain
                            // 3.
                            if (isEnum)
                                return cell.Variable.EnumEntries.Contains(value);
                            return true;

                        case "double":
                            Convert.ToDouble(data, System.Globalization.CultureInfo.InvariantCulture);
                            return true;

                        case "string":
                            // A string only needs to be non-empty. Clipboard data that is not a
                            // string counts as empty.
                            return !string.IsNullOrEmpty(data as string);
                    }
                }
                catch (FormatException)
                {
                    return false;
                }
            }
            // Zero or several selected columns, and any variable type not handled in the switch,
            // end here with false.
            return false;
        }
        #endregion
    }
}
