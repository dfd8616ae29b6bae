/*
 * Shows a variable as a transposed grid: each column of the variable's data table becomes a grid
 * row and each data row becomes a grid column, with captions in row 0 and column 0. Subclasses
 * pass extra column and row counts and offsets to the constructor, and supply captions, units and
 * widths through the abstract methods. Binding happens in InitSP, or in the DataSource setter once
 * a service provider exists. InitStarted empties the grid, InitFinished rebuilds it, ValueChanged
 * repaints, and a language change refreshes only the texts.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls {
	public abstract class TwistedTable : Zallevia.EditorSDK.Forms.Grid.SDataGrid {
		private Zallevia.EditorSDK.Data.Variable dataSource = null;

		/// <summary>
		/// Extra grid columns beyond one per data row, and extra grid rows beyond one per data
		/// field; Redim reserves both.
		/// </summary>
		private int additionalColumnsCount;
		private int additionalRowsCount;
		/// <summary>
		/// Shifts every data cell. Redim reserves no room for the offsets, so each offset must not
		/// exceed its matching additional count.
		/// </summary>
		private int columnOffset;
		private int rowOffset;

		/// <summary>
		/// Each returned array needs one entry per grid column or row after the first. Units are
		/// written into the last grid column.
		/// </summary>
		protected abstract int[] GetColumnsWidth();
		protected abstract string[] GetRowHeaders();
		protected abstract string[] GetColumnHeaders();
		protected abstract string[] GetUnitTranslations();

		/// <summary>
		/// Looked up again from the current ServiceProvider on every access.
		/// </summary>
		protected Zallevia.TORNETOR.PlugInImplementation.CMXR.ICMXRC2VarsT Params {
			get { return Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.VariableAccess.GetVariables(ServiceProvider); }
		}

		/// <summary>
		/// The translation table of the service provider must be a CMXRC2TranslationTable, or the
		/// cast throws.
		/// </summary>
		protected Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2TranslationTable Translations {
			get { return (Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2TranslationTable)ServiceProvider.TransTable; }
		}
		
		protected TwistedTable(int additionalColumnsCount,
		                       int additionalRowsCount,
		                       int columnOffset,
		                       int rowOffset) {
			InitializeComponent();

			this.additionalColumnsCount = additionalColumnsCount;
			this.additionalRowsCount = additionalRowsCount;
			this.columnOffset = columnOffset;
			this.rowOffset = rowOffset;

			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}

		/// <summary>
		/// Binds here for a DataSource that was assigned before any service provider existed, since
		/// the setter then only stores it.
		/// </summary>
		protected override void InitSP() {
			base.InitSP();

			if (dataSource != null) {
				BindGrid();
				dataSource.InitStarted += new System.EventHandler(Table_InitStarted);
				dataSource.InitFinished += new System.EventHandler(Table_InitFinished);
				dataSource.ValueChanged += new System.EventHandler(DataSource_ValueChanged);
			}

			ServiceProvider.TransTable.LanguageChanged += new System.EventHandler(TransTable_LanguageChanged);
		}

		/// <summary>
		/// Removing freshly created delegates works because delegates compare equal by target and
		/// method, so these lines detach the handlers added earlier.
		/// </summary>
		protected override void CleanupSP() {
			if (dataSource != null) {
				dataSource.InitStarted -= new System.EventHandler(Table_InitStarted);
				dataSource.InitFinished -= new System.EventHandler(Table_InitFinished);
				dataSource.ValueChanged -= new System.EventHandler(DataSource_ValueChanged);

				UnbindGrid();
			}

			ServiceProvider.TransTable.LanguageChanged -= new System.EventHandler(TransTable_LanguageChanged);

			base.CleanupSP();
		}

		#region Events

		/// <summary>
		/// Rewrites only the texts and keeps the cells. CalculateSize follows because column 0 is
		/// auto-sized to the new captions.
		/// </summary>
		void TransTable_LanguageChanged(object sender, System.EventArgs e) {
			if (dataSource != null) {
				SetColumnHeaders();
				SetRowHeaders();
				SetUnitTranslations();
				CalculateSize();
			}
		}

		/// <summary>
		/// While the variable re-initialises, the grid is emptied; InitFinished builds it again
		/// from the new contents.
		/// </summary>
		void Table_InitStarted(object sender, System.EventArgs e) {
			UnbindGrid();
		}

		void Table_InitFinished(object sender, System.EventArgs e) {
			BindGrid();
		}

		void DataSource_ValueChanged(object sender, System.EventArgs e) {
			Invalidate(true);
		}

		#endregion

		#region Properties

		/// <summary>
		/// gets/sets the variable to be show in the table.
		/// </summary>
		public Zallevia.EditorSDK.Data.Variable DataSource {
			get { return dataSource; }
			// Handlers and grid move from the old variable to the new one only when a service
			// provider exists. Otherwise InitSP binds later and CleanupSP detaches.
			set {
				if (dataSource != null && ServiceProvider != null) {
					dataSource.InitStarted -= new System.EventHandler(Table_InitStarted);
					dataSource.InitFinished -= new System.EventHandler(Table_InitFinished);
					dataSource.ValueChanged -= new System.EventHandler(DataSource_ValueChanged);

					UnbindGrid();
				}

				dataSource = value;

				if (dataSource != null && ServiceProvider != null) {
					BindGrid();
					dataSource.InitStarted += new System.EventHandler(Table_InitStarted);
					dataSource.InitFinished += new System.EventHandler(Table_InitFinished);
					dataSource.ValueChanged += new System.EventHandler(DataSource_ValueChanged);
				}
			}
		}

		#endregion

		#region Table handling

		private void BindGrid() {
			BeginInit();

			Zallevia.EditorSDK.Data.VarDataTable dataTable = new Zallevia.EditorSDK.Data.VarDataTable(dataSource);
			// Redim takes rows first, so the field count sizes the rows. For example, 13 fields, 6
			// data rows and one additional column give 14 rows and 8 columns.
			this.Redim(dataTable.Columns.Count + 1 + this.additionalRowsCount, dataTable.Rows.Count + 1 + this.additionalColumnsCount);

			SetColumnsWidth();

			CreateColumnHeaders(dataTable);
			CreateRowHeaders(dataTable);

			SetColumnHeaders();
			SetRowHeaders();

			for (int i = 0; i < dataTable.Columns.Count; i++) {
				for (int j = 0; j < dataTable.Rows.Count; j++) {
					SourceGrid2.Cells.ICell cell = null;

					Zallevia.EditorSDK.Data.Variable data = dataTable.GetVariable(dataTable.Rows[j], dataTable.Columns[i]);

					// Variables with enum entries get a combo box whatever their type. Otherwise
					// the runtime type name picks the cell: BoolVar gets a check box, the
					// gear-ratio type a GearRatioCell, and every other name a text cell.
					if (data.EnumEntries != null) {
						cell = new Zallevia.EditorSDK.Forms.Grid.DataCell(dataTable.Rows[j], dataTable.Columns[i]);
						cell.VisualModel = new Zallevia.EditorSDK.Forms.Grid.VModelComboBox();
						cell.DataModel = new Zallevia.EditorSDK.Forms.Grid.DModelComboBox(typeof(object));
					} else {
						switch (data.GetType().FullName) {
							case "Zallevia.EditorSDK.Data.IntVar":
							case "Zallevia.EditorSDK.Data.StringVar":
							case "Zallevia.EditorSDK.Data.DoubleVar":
							default:
								cell = new Zallevia.EditorSDK.Forms.Grid.DataCell(dataTable.Rows[j], dataTable.Columns[i]);
								cell.VisualModel = new Zallevia.EditorSDK.Forms.Grid.VModelText();
								cell.DataModel = new Zallevia.EditorSDK.Forms.Grid.DModelTextBox(typeof(object));
								break;
							case "Zallevia.EditorSDK.Data.BoolVar":
								cell = new Zallevia.EditorSDK.Forms.Grid.CheckBoxCell(dataTable.Rows[j], dataTable.Columns[i]);
								break;
							case "Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT+TypeGearRatioT":
								cell = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid.GearRatioCell(data, ServiceProvider);
								break;
						}
					}

					// Alignment and the common data behaviour are applied to every cell, whatever
					// its kind.
					cell.VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
					cell.Behaviors.Add(Zallevia.EditorSDK.Forms.Grid.BModelDataCommon.Default);
					// Data field i goes to grid row i+1+rowOffset and data row j to grid column
					// j+1+columnOffset, leaving row 0 and column 0 for captions.
					this[i + 1 + this.rowOffset, j + 1 + this.columnOffset] = cell;
				}
			}

			// AfterBindGrid runs before SetUnitTranslations, so the units are written into any
			// cells a subclass places in the last column. CalculateSize comes last so it sees the
			// final widths and captions.
			AfterBindGrid();
			SetUnitTranslations();
			CalculateSize();
			EndInit();
		}

		protected virtual void AfterBindGrid() {
		}

		/// <summary>
		/// Column 0 is skipped here and auto-sized in CalculateSize. Because of widths[i-1], the
		/// array needs at least Columns.Count - 1 entries.
		/// </summary>
		private void SetColumnsWidth() {
			int[] widths = GetColumnsWidth();

			for (int i = 1; i < Columns.Count; i++) {
				Columns[i].Width = widths[i - 1];
			}
		}

		/// <summary>
		/// Starts at 2 for the single-pixel border on each side. For example, column 0 auto-sized
		/// to 100 plus seven columns of 80 gives 2 + 100 + 560 = 662.
		/// </summary>
		private void CalculateSize() {
			Columns[0].AutoSize(false);

			// width of the grid (including borders)
			int width = 2;
			foreach (SourceGrid2.ColumnInfo column in Columns) {
				width += column.Width;
			}

			// height of the grid (including borders)
			int height = 2;
			foreach (SourceGrid2.RowInfo row in Rows) {
				height += row.Height;
			}

			this.Width = width;
			this.Height = height;
		}

		private void CreateColumnHeaders(Zallevia.EditorSDK.Data.VarDataTable dataTable) {
			// create headers where cells contain the default value (no real data)
			for (int i = 0; i < dataTable.Rows.Count + additionalColumnsCount; i++) {
				SourceGrid2.Cells.Real.ColumnHeader header = new SourceGrid2.Cells.Real.ColumnHeader(string.Empty,
				                                                                                     SourceGrid2.VisualModels.Header.ColumnHeader,
				                                                                                     SourceGrid2.BehaviorModels.Unselectable.Default);
				header.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
				this[0, i + 1] = header;
			}
		}

		private void CreateRowHeaders(Zallevia.EditorSDK.Data.VarDataTable dataTable) {
			// create headers where cells contain the default value (no real data)
			SourceGrid2.Cells.ICell compositeHeader = new SourceGrid2.Cells.Real.RowHeader(string.Empty,
			                                                                                       SourceGrid2.VisualModels.Header.RowHeader,
			                                                                                       SourceGrid2.BehaviorModels.Unselectable.Default);
			// The corner cell is also a row header with empty text; SetRowHeaders starts at row 1
			// and never writes it.
			this[0, 0] = compositeHeader;

			for (int i = 0; i < dataTable.Columns.Count + additionalRowsCount; i++) {
				SourceGrid2.Cells.Real.RowHeader header = new SourceGrid2.Cells.Real.RowHeader(string.Empty,
				                                                                               SourceGrid2.VisualModels.Header.RowHeader,
				                                                                               SourceGrid2.BehaviorModels.Unselectable.Default);
				header.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
				this[i + 1, 0] = header;
			}
		}

		private void SetColumnHeaders() {
			string[] headers = GetColumnHeaders();
			for (int i = 1; i < this.ColumnsCount; i++) {
				this[0, i].Value = headers[i - 1];
			}
		}

		private void SetRowHeaders() {
			string[] headers = GetRowHeaders();

			for (int i = 1; i < this.RowsCount; i++) {
				this[i, 0].Value = headers[i - 1];
			}
		}

		/// <summary>
		/// A null array leaves the last column untouched. When additionalColumnsCount is zero the
		/// last column holds data, so a subclass that returns units reserves an extra column.
		/// </summary>
		private void SetUnitTranslations() {
			string[] units = GetUnitTranslations();

			if (units != null) {
				int column = this.ColumnsCount - 1;
				for (int i = 1; i < this.RowsCount; i++) {
					this[i, column].Value = units[i - 1];
				}
			}
		}

		/// <summary>
		/// Redim(0, 0) removes every cell, captions included; BindGrid recreates all of them.
		/// </summary>
		private void UnbindGrid() {
			Redim(0, 0);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Apearance

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.HighlightSelColHeader = false;
			this.HighlightSelRowHeader = false;
			this.RowHeaderColumn.Editable = false;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		#endregion

		#endregion
	}
}
