/*
 * Shows a named global variable as an editable grid turned on its side: each row of the variable's
 * data table becomes a grid column and each data column becomes a grid row, with a header row and
 * a header column around them. TwistedTable builds the grid in BindGrid, choosing a cell kind from
 * each variable's type, tears it down and rebuilds it when the variable starts and finishes
 * initialising, and leaves widths, header texts and unit texts to subclasses. The variable's
 * events are hooked up by InitSP or by the DataSource setter, whichever runs with a
 * ServiceProvider present, and CleanupSP unhooks them. AxisLinkTable adds a trailing unit column
 * and clears the data models of some rows after binding.
 */
using System.Collections;
using System.ComponentModel;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;

using Zallevia.Common.Translation;

using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid;

using VisualModelText = Zallevia.EditorSDK.Forms.Grid.VModelText;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
	/// <summary>
	/// Base grid whose data cells are placed transposed: data column c and data row r land at grid
	/// row c + 1 + rowOffset and grid column r + 1 + columnOffset, while grid row 0 and grid column
	/// 0 hold the headers.
	/// </summary>
	public abstract class TwistedTable : SDataGrid
	{
		/// <summary>
		/// Designer container; it stays null unless designer code assigns it, which is why Dispose
		/// checks it.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Name of the entry in ServiceProvider.GlobalVariables that feeds the grid; while it is
        /// null, no grid is bound and no variable events are hooked.
        /// </summary>
        private string dataSource;
        /// <summary>
        /// Extra grid columns beyond one per data table row, for example a unit column in a
        /// subclass; these columns also get column headers.
        /// </summary>
        private int additionalColumnsCount;
        /// <summary>
        /// Extra grid rows beyond one per data table column; these rows also get row headers.
        /// </summary>
        private int additionalRowsCount;
        /// <summary>
        /// Shift added to the grid column index of each data cell, applied after the +1 for the
        /// header column.
        /// </summary>
        private int columnOffset;
        /// <summary>
        /// Shift added to the grid row index of each data cell, applied after the +1 for the header
        /// row.
        /// </summary>
        private int rowOffset;

        #region ctor
		protected TwistedTable(int additionalColumnsCount, int additionalRowsCount, int columnOffset, int rowOffset)
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Stored before any binding, because BindGrid and the header builders size the grid
			// from these counts.
			this.additionalColumnsCount = additionalColumnsCount;
			this.additionalRowsCount = additionalRowsCount;
            this.columnOffset = columnOffset;
            this.rowOffset = rowOffset;
			BorderStyle = BorderStyle.FixedSingle;
		}
        #endregion

        #region dispose
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases managed components; the finalizer path goes
			// straight to the base.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Component Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ((ISupportInitialize)(this)).BeginInit();
            ContextMenuStyle = ContextMenuStyle.None;
            HighlightSelColHeader = false;
            HighlightSelRowHeader = false;
            ((ColumnStyle)RowHeaderColumn).Editable = false;
            ((ISupportInitialize)(this)).EndInit();
        }
        #endregion

        #region init
        /// <summary>
        /// Called once a ServiceProvider is available; the binding and event hookups that the
        /// DataSource setter skips while ServiceProvider is null happen here.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Binding comes before the subscriptions, so no init or value event arrives for a grid
            // that has not been built yet.
            if (this.dataSource != null)
            {
                BindGrid();

                ServiceProvider.GlobalVariables[dataSource].InitStarted += new System.EventHandler(Table_InitStarted);
                ServiceProvider.GlobalVariables[dataSource].InitFinished += new System.EventHandler(Table_InitFinished);
                ServiceProvider.GlobalVariables[dataSource].ValueChanged += new System.EventHandler(DataSource_ValueChanged);
            }

            // Subscribed even without a data source, so CleanupSP can unsubscribe it on the same
            // terms.
            ServiceProvider.TransTable.LanguageChanged
                += new System.EventHandler(this.TransTable_LanguageChanged);
        }

        /// <summary>
        /// Mirror of InitSP: events are removed while ServiceProvider is still set, and then the
        /// base cleanup runs last.
        /// </summary>
        protected override void CleanupSP()
        {
            if (this.dataSource != null)
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method.
                ServiceProvider.GlobalVariables[dataSource].InitStarted -= new System.EventHandler(Table_InitStarted);
                ServiceProvider.GlobalVariables[dataSource].InitFinished -= new System.EventHandler(Table_InitFinished);
                ServiceProvider.GlobalVariables[dataSource].ValueChanged -= new System.EventHandler(DataSource_ValueChanged);

                UnbindGrid();
            }

            ServiceProvider.TransTable.LanguageChanged
                -= new System.EventHandler(this.TransTable_LanguageChanged);

            base.CleanupSP();
        }

        /// <summary>
        /// Fires when the translation table switches language.
        /// </summary>
        private void TransTable_LanguageChanged(object sender, System.EventArgs e)
        {
            // just set new headers rather than Redim(0, 0) and BindGrid() which loses the focus, etc.
            if (this.dataSource != null)
            {
                this.SetColumnHeaders();
                this.SetRowHeaders();
                this.SetUnitTranslations();
                CalculateSize();
            }
        }
        #endregion

        #region table events
        /// <summary>
        /// While the variable is re-initialising, the grid is emptied so no cell keeps pointing at
        /// variables that are being replaced.
        /// </summary>
        private void Table_InitStarted(object sender, System.EventArgs e)
        {
            UnbindGrid();
        }

        /// <summary>
        /// Rebuilds every cell from the freshly initialised variable.
        /// </summary>
        private void Table_InitFinished(object sender, System.EventArgs e)
        {
            BindGrid();
        }
        #endregion

        #region properties
        /// <summary>
        /// Changing the data source unhooks and unbinds the old variable, then binds and hooks the
        /// new one; with no ServiceProvider yet, only the name is stored and InitSP does the rest.
        /// </summary>
        public string DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                // Uses the old name, so this block must run before the field is overwritten.
                if (this.dataSource != null && ServiceProvider != null)
                {
                    ServiceProvider.GlobalVariables[dataSource].InitStarted -= new System.EventHandler(Table_InitStarted);
                    ServiceProvider.GlobalVariables[dataSource].InitFinished -= new System.EventHandler(Table_InitFinished);
                    ServiceProvider.GlobalVariables[dataSource].ValueChanged -= new System.EventHandler(DataSource_ValueChanged);

                    UnbindGrid();
                }

                this.dataSource = value;

                if (this.dataSource != null && ServiceProvider != null)
                {
                    BindGrid();

                    ServiceProvider.GlobalVariables[dataSource].InitStarted += new System.EventHandler(Table_InitStarted);
                    ServiceProvider.GlobalVariables[dataSource].InitFinished += new System.EventHandler(Table_InitFinished);
                    ServiceProvider.GlobalVariables[dataSource].ValueChanged += new System.EventHandler(DataSource_ValueChanged);
                }
            }
        }
        #endregion

        #region bind grid
        /// <summary>
        /// Rebuilds the whole grid inside BeginInit/EndInit: size, widths, headers, one data cell
        /// per variable, subclass additions, unit texts, and finally the control size. For example,
        /// with a data table of 3 rows and 14 columns and the counts (1,0,0,0), Redim(14+1+0,
        /// 3+1+1) gives 15 grid rows and 5 grid columns, data fills rows 1-14 and columns 1-3, and
        /// column 4 is left for the subclass.
        /// </summary>
        private void BindGrid()
        {
            BeginInit();

            VarDataTable dataTable = new VarDataTable(ServiceProvider.GlobalVariables[this.dataSource]);

            // Redim takes rows first, so the data table's column count sizes the grid rows and its
            // row count sizes the grid columns.
            Redim(dataTable.Columns.Count + 1 + additionalRowsCount, dataTable.Rows.Count + 1 + additionalColumnsCount);

            // Runs after Redim, because it loops over the new column count.
            this.SetColumnsWidth();

            CreateColumnHeaders(dataTable);

            CreateRowHeaders(dataTable);

            SetColumnHeaders();
            SetRowHeaders();

            for (int col = 0; col < dataTable.Columns.Count; col++)
            {
                for (int row = 0; row < dataTable.Rows.Count; row++)
                {
                    ICell cell = null;
                    Variable var = dataTable.GetVariable(dataTable.Rows[row], dataTable.Columns[col]);
                    string typeName;

                    // Variables with enum entries get a combo box whatever their declared type;
                    // the type switch below is consulted only when there are none.
                    if (var.EnumEntries != null)
                    {
                        cell = new DataCell(dataTable.Rows[row], dataTable.Columns[col]);
                        cell.VisualModel = new VModelComboBox();
                        cell.DataModel = new DModelComboBox(typeof(object));
                    }
                    else
                        switch (typeName = var.VariableType)
                        {
                            // string, int and double share a plain text editor with an
                            // object-typed data model.
                            case "string":
                            case "int":
                            case "double":
                                cell = new DataCell(dataTable.Rows[row], dataTable.Columns[col]);
                                cell.VisualModel = new VisualModelText();
                                cell.DataModel = new DModelTextBox(typeof(object));
                                break;
                            // Both spellings of the boolean type name map to a check box.
                            case "bool":
                            case "boolean":
                                cell = new CheckBoxCell(dataTable.Rows[row], dataTable.Columns[col]);
                                break;
                            // Matched by the exact text of the type name; such variables are shown
                            // by GearRatioCell, which is given the variable itself and the service
                            // provider.
                            case "Complex(ValidDummy/bool, Numerator/int, Denominator/int)":
                                cell = new GearRatioCell(var, ServiceProvider);
                                break;
                        }

                    // Every data cell, whichever kind was chosen, is centred and given the common
                    // data behaviour.
                    cell.VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                    cell.Behaviors.Add(BModelDataCommon.Default);

                    SetCell(col + 1 + rowOffset, row + 1 + columnOffset, cell);
                }
            }

            // The hook runs before the unit texts are written, so cells that a subclass places in
            // the unit column are the ones that receive those texts.
            AfterBindGrid();

            SetUnitTranslations();
            CalculateSize();
            
            EndInit();
        }

        /// <summary>
        /// Hook for subclasses to adjust cells after the data cells are placed; the base does
        /// nothing.
        /// </summary>
        protected virtual void AfterBindGrid()
        {
        }

        /// <summary>
        /// Column 0 is skipped here and sized by CalculateSize; widths[i - 1] belongs to grid
        /// column i, so the subclass array needs at least ColumnsCount - 1 entries.
        /// </summary>
        private void SetColumnsWidth()
        {
            int[] widths = this.GetColumnsWidth();

            for (int i = 1; i < Columns.Count; i++)
                Columns[i].Width = widths[i - 1];
        }

        /// <summary>
        /// Sizes the control to the sum of all column widths and row heights, each total starting
        /// at 2.
        /// </summary>
        private void CalculateSize()
        {
            // calculate only the width of the first column!
            Columns[0].AutoSize(false);

            // For example, a first column of 120 plus four columns of 80 gives a width of 2 + 120
            // + 320 = 442.
            int width = 2;
            int height = 2;
            foreach (ColumnInfo column in Columns)
                width += column.Width;

            foreach (RowInfo row in Rows)
                height += row.Height;

            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// One empty header per grid column after column 0, created with no text; SetColumnHeaders
        /// fills in the texts afterwards.
        /// </summary>
        private void CreateColumnHeaders(VarDataTable dataTable)
        {
            for (int i = 0; i < dataTable.Rows.Count + additionalColumnsCount; i++)
            {
                SourceGrid2.Cells.Real.ColumnHeader header = new SourceGrid2.Cells.Real.ColumnHeader(string.Empty, 
                                                                             SourceGrid2.VisualModels.Header.ColumnHeader, 
                                                                             SourceGrid2.BehaviorModels.Unselectable.Default);
                header.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                this.SetCell(0, i + 1, header);
            }
        }

        /// <summary>
        /// Also fills the top-left corner cell, so the header row and the header column meet.
        /// </summary>
        private void CreateRowHeaders(VarDataTable dataTable)
        {
            ICellVirtual leftTop = new RowHeader(string.Empty, SourceGrid2.VisualModels.Header.RowHeader, SourceGrid2.BehaviorModels.Unselectable.Default);
            this.SetCell(0, 0, leftTop);

            for (int i = 0; i < dataTable.Columns.Count + additionalRowsCount; i++)
            {
                SourceGrid2.Cells.Real.RowHeader rowHeader = new RowHeader(string.Empty, SourceGrid2.VisualModels.Header.RowHeader, SourceGrid2.BehaviorModels.Unselectable.Default);
                rowHeader.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
                this.SetCell(i + 1, 0, rowHeader);
            }
        }

        /// <summary>
        /// Writes headers[i - 1] into grid column i of row 0; the array needs at least ColumnsCount
        /// - 1 entries, and any extras are ignored.
        /// </summary>
        private void SetColumnHeaders()
        {
            string[] headers = GetColumnHeaders();
            for (int i = 1; i < this.ColumnsCount; i++)
                this[0, i].Value = headers[i - 1];
        }

        /// <summary>
        /// Writes headers[i - 1] into grid row i of column 0; the array needs at least RowsCount -
        /// 1 entries.
        /// </summary>
        private void SetRowHeaders()
        {
            string[] headers = GetRowHeaders();
            for (int i = 1; i < this.RowsCount; i++)
                this[i, 0].Value = headers[i - 1];
        }

        /// <summary>
        /// Unit texts go into the last grid column, one for each row below the header; a null array
        /// leaves that column untouched.
        /// </summary>
        private void SetUnitTranslations()
        {
            string[] translations = GetUnitTranslations();
            if (translations != null)
            {
                int col = this.ColumnsCount - 1;
                for (int row = 1; row < this.RowsCount; row++)
                    this[row, col].Value = translations[row - 1];
            }
        }

        /// <summary>
        /// Redim(0, 0) drops every cell, headers included; BindGrid recreates them all.
        /// </summary>
        private void UnbindGrid()
        {
            Redim(0, 0);
        }

        private void DataSource_ValueChanged(object sender, System.EventArgs e)
        {
            // Repaints the control and its children without rebuilding any cells.
            Invalidate(true);  // ensure that GearRatio (simple instead of complex) values will be shown
        }
        #endregion

        #region abstract methods
        /// <returns>Width for each column.</returns>
        protected abstract int[] GetColumnsWidth();
        /// <summary>
        /// Header texts for grid rows 1 onward, in order.
        /// </summary>
        protected abstract string[] GetRowHeaders();
        /// <summary>
        /// Header texts for grid columns 1 onward, in order.
        /// </summary>
        protected abstract string[] GetColumnHeaders();
        /// <summary>
        /// Texts for the last grid column, one per row below the header, or null to leave that
        /// column alone.
        /// </summary>
        protected abstract string[] GetUnitTranslations();
        #endregion
    }

    #region class AxisLinkTable
    /// <summary>
    /// Axis table with one extra grid column for units and no offsets, so each data table row
    /// becomes one axis column.
    /// </summary>
    public class AxisLinkTable : TwistedTable
    {
        /// <summary>
        /// Name of a global variable whose integer value is added to the axis numbers shown in the
        /// column headers; null or empty means no offset.
        /// </summary>
        private string counterOffsetVar;
        /// <summary>
        /// Chooses the auxiliary axis header text instead of the plain axis header text.
        /// </summary>
        private bool isAuxiliaryAxesTable;

        #region ctor
        public AxisLinkTable() : base(1, 0, 0, 0)
        {
        }
        #endregion

        #region properties

        public string CounterOffsetVar
        {
            get
            {
                return this.counterOffsetVar;
            }
            set
            {
                this.counterOffsetVar = value;
            }
        }

        public bool IsAuxiliaryAxesTable
        {
            get
            {
                return this.isAuxiliaryAxesTable;
            }
            set
            {
                this.isAuxiliaryAxesTable = value;
            }
        }
        #endregion

        #region abstract methods implementation
        /// <summary>
        /// Fourteen translated row headers in fixed order; grid row i shows entry i - 1, so entry 1
        /// heads grid row 2 and entry 2 heads grid row 3.
        /// </summary>
        protected override string[] GetRowHeaders()
        {
            // rows
            string[] rowHeaders = { 
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_AxisName"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_BusId"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_JointType"),                                      
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_Simulated"), 
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_ControllerType"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_MinimalPosition"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_MaximumPosition"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_MaximumVelocity"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_MaximumAcceleration"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_MaximumJerk"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_FeedConstant"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_GearRatioInternal"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_GearRatioExternal"),
                                      ServiceProvider.TransTable.Translate("AxisLink_Table_ReducedVelocity")
                                  };
            return rowHeaders;
        }

        protected override string[] GetColumnHeaders()
        {
            // The data source has to be an ArrayVar here; any other variable type makes this cast
            // throw.
            ArrayVar dataSource = (ArrayVar)ServiceProvider.GlobalVariables[this.DataSource];

            ArrayList columnHeaders = new ArrayList(dataSource.Count + 1);
            int counterOffset = 0;
            if (this.counterOffsetVar != null && this.counterOffsetVar.Length > 0)
                counterOffset = ServiceProvider.GlobalVariables[this.counterOffsetVar].Value.IntValue;
            for (int i = 0; i < dataSource.Count; i++)
            {
                string key = isAuxiliaryAxesTable ? "AxisLink_Table_AuxiliaryAxisIdentifier" : "AxisLink_Table_AxisIdentifier";
                string axisNumberHeader = ServiceProvider.TransTable.Translate(key, (i + 1) + counterOffset);
                columnHeaders.Add(axisNumberHeader);
            }

            // The trailing empty header belongs to the unit column added by the base constructor's
            // extra column count.
            columnHeaders.Add(string.Empty);

            // The header count is the array length plus one, which has to cover every grid column
            // after column 0 for SetColumnHeaders to fill them.
            return (string[])columnHeaders.ToArray(typeof(string));
        }

        /// <summary>
        /// Fourteen entries, one for each row header in the same order; rows without a unit get an
        /// empty string.
        /// </summary>
        protected override string[] GetUnitTranslations()
        {
            string[] translations = { 
                                       string.Empty,
                                       string.Empty,
                                       string.Empty,
                                       string.Empty,
                                       string.Empty,
                                       ServiceProvider.TransTable.Translate("UnitTypePosition"),
                                       ServiceProvider.TransTable.Translate("UnitTypePosition"),
                                       ServiceProvider.TransTable.Translate("UnitTypeVelocity"),
                                       ServiceProvider.TransTable.Translate("UnitTypeAcceleration"),
                                       ServiceProvider.TransTable.Translate("UnitTypeJerk"),
                                       ServiceProvider.TransTable.Translate("UnitTypeFeedConstant"),
                                       string.Empty,
                                       string.Empty,
                                       ServiceProvider.TransTable.Translate("UnitTypeVelocity")
                                   };

            return translations;
        }

        /// <summary>
        /// 80 for each array element, plus 80 more for the unit column, so the count matches the
        /// headers from GetColumnHeaders.
        /// </summary>
        protected override int[] GetColumnsWidth()
        {
            ArrayVar dataSource = (ArrayVar)ServiceProvider.GlobalVariables[this.DataSource];

            ArrayList columnWidths = new ArrayList(dataSource.Count + 1);
            for (int i = 0; i < dataSource.Count; i++) 
                columnWidths.Add(80);

            // for unit translation
            columnWidths.Add(80);

            return (int[])columnWidths.ToArray(typeof(int));
        }

        /// <summary>
        /// Replaces the unit column's cells and clears the data models of some rows once the data
        /// cells exist.
        /// </summary>
        protected override void AfterBindGrid()
        {
            base.AfterBindGrid();

            // the last column is for unit translation
            int unitTranslationColumn = this.ColumnsCount - 1;
            // create a visual model
            VisualModelText visualModel = new VisualModelText();
            // Grey text sets the unit labels apart from editable values; one visual model is
            // shared by all of them.
            visualModel.ForeColor = System.Drawing.SystemColors.GrayText;

            // create translation cells
            for (int i = 1; i < this.RowsCount; i++)
            {
                // Each translation cell gets no data model and an unselectable behaviour, so the
                // unit column shows text only.
                ICell translationCell = new SourceGrid2.Cells.Real.Cell();
                translationCell.DataModel = null;
                translationCell.VisualModel = visualModel;
                translationCell.Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
                // Overwrites whatever BindGrid put in this column, which is why this has to run
                // inside BindGrid before SetUnitTranslations.
                this[i, unitTranslationColumn] = translationCell;
            }

            // hide DataModel
            for (int i = 1; i < this.ColumnsCount - 1; i++)
                this[2, i].DataModel = null;


            // Grid row 3's data models are cleared unless the handling type is Interpolated or
            // this table shows the auxiliary axes; the loops cover only the axis columns and skip
            // the header and unit columns.
            Constants.Enums.HandlingType ht = Constants.Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider);
            if (ht != Constants.Enums.HandlingType.Interpolated && 
                this.DataSource != Constants.Params.Cmxr.AxisLink.AuxiliaryAxes.Fullname)
            {
                for (int i = 1; i < this.ColumnsCount - 1; i++)
                {
                    this[3, i].DataModel = null;
                }
            }
        }
        #endregion
    }
    #endregion
}
