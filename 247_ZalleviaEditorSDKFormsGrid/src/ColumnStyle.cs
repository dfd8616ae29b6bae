/*
 * Binds one grid column to a data table column, or to a named member of a complex variable in each
 * row, and keeps the column's header cell and data cells in step with two style objects. The grid
 * links the column through SetLinkedColumn, which puts the header cell in row 0, fills empty data
 * slots from row 1 onward, and applies width and caption. PushCells and PopCells hold the cells
 * while the column is out of the grid, and GetCell and GetCells fall back to them. Style events,
 * translation-item events and the Editable flag push later changes into existing cells and cached
 * data models. Dispose removes a linked column, fixes the grid focus and drops every subscription.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Zallevia.EditorSDK.Forms.Grid
{
	#region ColumnStyle

	[ToolboxItem(false), DesignTimeVisible(false)]
	public abstract class ColumnStyle : IMapping, IComponent, ICloneable, IEditorService
	{
		#region members

		/// <summary>
		/// Column in the grid that this style drives. It is null while unlinked, and then Grid
		/// returns null and most update methods do nothing.
		/// </summary>
		private SourceGrid2.ColumnInfo linkedColumn;
		/// <summary>
		/// Header cell, created once per instance from the header style and placed in row 0 of the
		/// linked column when linking.
		/// </summary>
		private SourceGrid2.Cells.Real.ColumnHeader headerCell;
		private Zallevia.EditorSDK.Forms.Grid.HeaderCellStyle headerStyle;
		private Zallevia.EditorSDK.Forms.Grid.CellStyle dataStyle;

		/// <summary>
		/// Data table column name. Together with varMappingName it forms MappingName as
		/// "table.var".
		/// </summary>
		private string tableMappingName;
		/// <summary>
		/// Member name looked up inside a ComplexVar cell value. When it is null, the raw cell
		/// value is used.
		/// </summary>
		private string varMappingName;
		private int width = 50;
		private string displayEnableMapping;
		/// <summary>
		/// Bit flags. The flagEditable mask (0x1) backs the Editable property.
		/// </summary>
		private BitVector32 flags = new BitVector32();
		private bool isRowHeader = false;

		private bool translate = false;

		private static readonly int flagEditable = 0x1;
		// saved cells, used when column is removed from grid
		private SourceGrid2.Cells.ICellVirtual[] savedCells = null;

		#endregion members

		#region abstract

		public abstract Object Clone();

		#endregion abstract

		#region virtual

		/// <summary>
		/// Re-resolves the header text. Data cells are repainted only when Translate is set.
		/// LinkedColumn.Cells is read without a null check, so call this only while linked.
		/// </summary>
		public virtual void OnLanguageChanged(Object sender, EventArgs e)
		{
			UpdateHeader();
			if (Translate)
			{
				foreach (SourceGrid2.Cells.Real.Cell cell in LinkedColumn.Cells)
				{
					if (cell != null)
						cell.Invalidate();
				}
			}
		}

		/// <summary>
		/// Keeps a reference to the current cells before the column leaves the grid, so GetCell and
		/// GetCells can still answer and Dispose can dispose them. Does nothing when unlinked.
		/// </summary>
		internal void PushCells()
		{
			if (linkedColumn != null)
				savedCells = linkedColumn.Cells;
		}

		/// <summary>
		/// Hands the saved cells to the caller and forgets them, so a later Dispose no longer
		/// disposes them. Returns null if nothing was pushed.
		/// </summary>
		internal SourceGrid2.Cells.ICellVirtual[] PopCells()
		{
			SourceGrid2.Cells.ICellVirtual[] ret = savedCells;
			savedCells = null;
			return ret;
		}

		#endregion

		#region .ctors, file operations

		/// <summary>
		/// Uses a column-header style and no data style, so UpdateDataCells and the data-style
		/// updates skip their work.
		/// </summary>
		public ColumnStyle()
			: this(new Zallevia.EditorSDK.Forms.Grid.ColHeaderCellStyle(), null)
		{
		}
	
		/// <summary>
		/// Data models shared by this column's cells, keyed by model type plus value type. The
		/// field initializer runs before any constructor body, so the Editable assignments in the
		/// constructors can walk the list.
		/// </summary>
		ArrayList dataModelCache = new ArrayList();

		/// <summary>
		/// copy constructor
		/// </summary>
		/// <param name="source">columnstyle to copy from</param>
		public ColumnStyle(ColumnStyle source)
		{
			// The styles are cloned, not shared, so style changes on the copy do not reach the
			// source's cells. The copy gets its own header cell and starts unlinked with an empty
			// model cache.
			SetHeaderStyle((HeaderCellStyle)source.HeaderStyle.Clone());
			SetDataStyle((CellStyle)source.DataStyle.Clone());
			headerCell = (SourceGrid2.Cells.Real.ColumnHeader)headerStyle.CreateCell();

			width = source.width;
			tableMappingName = source.tableMappingName;
			varMappingName = source.varMappingName;
			isRowHeader = source.isRowHeader;
			translate = source.translate;
			caption = source.caption;
			displayEnableMapping = source.displayEnableMapping;

            // Goes through the property so the value lands in the BitVector32 flags.
            Editable = source.Editable;
		}

		public ColumnStyle(Zallevia.EditorSDK.Forms.Grid.ColHeaderCellStyle headerStyle) : this(headerStyle, null)
		{
		}

		public ColumnStyle(HeaderCellStyle headerStyle, CellStyle dataCellStyle)
		{
			// Only the header style is required; dataCellStyle may be null.
			if (headerStyle == null)
				throw new ArgumentNullException("headerStyle");

			SetHeaderStyle(headerStyle);
			SetDataStyle(dataCellStyle);
			headerCell = (SourceGrid2.Cells.Real.ColumnHeader)headerStyle.CreateCell();

            // New columns are editable, matching DefaultValue(true) on Editable.
            Editable = true;
		}

		/// <summary>
		/// Moves the three event subscriptions from the old header style to the new one. Passing
		/// null only detaches, as Dispose and HeaderStyle_Disposed do.
		/// </summary>
		private void SetHeaderStyle(HeaderCellStyle headerStyle)
		{
			if (this.headerStyle != null)
			{
				this.headerStyle.VisualModelChanged -= new CellStyle.ChangedEventHandler(this.HeaderStyle_VisualModelChanged);
				this.headerStyle.BehaviorModelChanged -= new EventHandler(this.HeaderStyle_BehaviorModelChanged);
				this.headerStyle.Disposed -= new EventHandler(this.HeaderStyle_Disposed);
			}
			this.headerStyle = headerStyle;
			if (this.headerStyle != null)
			{
				this.headerStyle.VisualModelChanged += new CellStyle.ChangedEventHandler(this.HeaderStyle_VisualModelChanged);
				this.headerStyle.BehaviorModelChanged += new EventHandler(this.HeaderStyle_BehaviorModelChanged);
                this.headerStyle.Disposed += new EventHandler(this.HeaderStyle_Disposed);
			}
		}

		private void SetDataStyle(CellStyle dataStyle)
		{
			if (this.dataStyle != null)
			{
				this.dataStyle.VisualModelChanged -= new CellStyle.ChangedEventHandler(this.DataStyle_VisualModelChanged);
				this.dataStyle.BehaviorModelChanged -= new EventHandler(this.DataStyle_BehaviorModelChanged);
				this.dataStyle.Disposed -= new EventHandler(this.DataStyle_Disposed);
			}
			this.dataStyle = dataStyle;
			if (this.dataStyle != null)
			{
				this.dataStyle.VisualModelChanged += new CellStyle.ChangedEventHandler(this.DataStyle_VisualModelChanged);
				this.dataStyle.BehaviorModelChanged += new EventHandler(this.DataStyle_BehaviorModelChanged);
				this.dataStyle.Disposed += new EventHandler(this.DataStyle_Disposed);
			}
		}
		#endregion .ctors, file operations

		#region methods

		#region data cell updating

		/// <summary>
		/// In design mode a single placeholder cell showing "(Data)" goes into row 1. At runtime
		/// the table rows are walked in order, with table row i filling grid row i + 1 because row
		/// 0 holds the header, and the walk stops once grid rows run out. For example, 5 table rows
		/// with RowsCount 4 fill grid rows 1 to 3 from table rows 0 to 2. Nothing happens if the
		/// table has no column named tableMappingName.
		/// </summary>
		public virtual void UpdateDataCells()
		{
			if (Grid != null && LinkedColumn != null && dataStyle != null)
			{
				int columnIndex = LinkedColumn.Index;
				if (Grid.DesignMode)
				{
					if (Grid.RowsCount > 1)
					{
						Grid.SetCell(1, linkedColumn.Index, dataStyle.CreateCell(this));
						Grid.GetCell(1, linkedColumn.Index).SetValue(new SourceGrid2.Position(1, linkedColumn.Index), "(Data)");
					}
				}
				else
				{
					DataTable dataTable = Grid.DataTable;
					if (dataTable != null)
					{
						DataColumn dataColumn = dataTable.Columns[tableMappingName];
						if (dataColumn != null)
						{
							int rowOffset = 1;

							if (dataTable.Rows.Count > 0)
							{
								foreach (DataRow dataRow in dataTable.Rows)
								{
									if (rowOffset >= Grid.RowsCount)
									{
										break;
									}
									// Existing cells are kept and only empty slots get a new cell.
									// UpdateDataCell replaces a cell.
									if (Grid.GetCell(rowOffset, columnIndex) == null)
									{
										SourceGrid2.DataModels.IDataModel dataModel = GetDataModel(DataStyle.DataModelType, GetCellType(dataColumn, dataRow));
										Grid.SetCell(rowOffset, columnIndex, dataStyle.CreateCell(dataRow, dataColumn, dataModel, this));
									}
									rowOffset++;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Searches the cache linearly for a model of exactly modelType whose ValueType equals
		/// valueType. On a miss it builds one by reflection through a modelType constructor taking
		/// the value type, sets EnableEdit from Editable, and caches it. Cells with the same value
		/// type therefore share one model instance.
		/// </summary>
		public SourceGrid2.DataModels.IDataModel GetDataModel(Type modelType, Type valueType)
		{
			SourceGrid2.DataModels.IDataModel dataModel;
			for (int i = 0; i < dataModelCache.Count; i++)
			{
				dataModel = (SourceGrid2.DataModels.IDataModel)dataModelCache[i];
				if (dataModel.GetType() == modelType && dataModel.ValueType == valueType)
					return dataModel;
			}
			dataModel = (SourceGrid2.DataModels.IDataModel)Assembly.GetAssembly(modelType).CreateInstance(
				modelType.FullName, false, BindingFlags.Default, null, new Object[] { valueType }, null, null);
			dataModel.EnableEdit = Editable;
			dataModelCache.Add(dataModel);
			return dataModel;
		}

		/// <summary>
		/// Unlike UpdateDataCells, this replaces the cell at grid row rowNum even if one exists.
		/// Rows at or past RowsCount are ignored. linkedColumn is read without a null check, so
		/// call this only while linked.
		/// </summary>
		public virtual void UpdateDataCell(DataRow dataRow, int rowNum)
		{
			if (Grid != null && dataStyle != null)
			{
				DataTable dataTable = Grid.DataTable;
				if (dataTable != null)
				{
					DataColumn dataColumn = dataTable.Columns[tableMappingName];
					if (dataColumn != null)
					{
						if (rowNum >= Grid.RowsCount)
							return;
						SourceGrid2.DataModels.IDataModel dataModel = GetDataModel(DataStyle.DataModelType, GetCellType(dataColumn, dataRow));
						Grid.SetCell(rowNum, linkedColumn.Index, dataStyle.CreateCell(dataRow, dataColumn, dataModel, this));
					}
				}
			}
		}

		/// <summary>
		/// Returns the runtime type of the cell value. When varMappingName is set and the value is
		/// a ComplexVar holding a SimpleVar under that name, it returns the type of that variable's
		/// inner value instead. A DBNull cell yields typeof(DBNull).
		/// </summary>
		protected Type GetCellType(DataColumn dataColumn, DataRow dataRow)
		{
			Type cellType = dataRow[dataColumn].GetType();
			if (varMappingName != null)
			{
				Zallevia.EditorSDK.Data.ComplexVar complexVar = dataRow[dataColumn] as Zallevia.EditorSDK.Data.ComplexVar;
				if (complexVar != null)
				{
					Zallevia.EditorSDK.Data.SimpleVar simpleVar = complexVar[varMappingName] as Zallevia.EditorSDK.Data.SimpleVar;
					if (simpleVar != null)
						cellType = simpleVar.Value.Value.GetType();
				}
			}
			return cellType;
		}

		/// <summary>
		/// Returns the simple variable shown in the cell of the given column and row.
		/// </summary>
		/// <param name="dataColumn">column of the cell</param>
		/// <param name="dataRow">row of the cell</param>
		/// <returns>the variable, or null if there is none</returns>
		public Zallevia.EditorSDK.Data.SimpleVar GetCellVar(DataColumn dataColumn, DataRow dataRow)
		{
			if (dataColumn == null || dataRow == null)
				return null;
			else
			{
				// With a VarDataTable the variable comes from the table. Otherwise the cell value
				// is cast directly, and a value that is not a SimpleVar gives null.
				Zallevia.EditorSDK.Data.VarDataTable table = dataColumn.Table as Zallevia.EditorSDK.Data.VarDataTable;
				if (table != null)
				{
					Zallevia.EditorSDK.Data.Variable var = table.GetVariable(dataRow, dataColumn);
					Zallevia.EditorSDK.Data.ComplexVar complexVar = var as Zallevia.EditorSDK.Data.ComplexVar;
					// A ComplexVar is descended into only when a member name is mapped. Otherwise
					// the variable itself is returned only if it is a SimpleVar.
					if (complexVar != null && varMappingName != null)
					{
						return complexVar[varMappingName] as Zallevia.EditorSDK.Data.SimpleVar;
					}
					else
						return var as Zallevia.EditorSDK.Data.SimpleVar;
				}
				else
				{
					return dataRow[dataColumn] as Zallevia.EditorSDK.Data.SimpleVar;
				}
			}
		}

		/// <summary>
		/// Empty hook. GenericColumnStyle's override only calls it, and HeaderColumnStyle rebuilds
		/// its row-header cell.
		/// </summary>
		public virtual void UpdateDataCell(int rowNum)
		{
		}

		#endregion data cell updating

		#region linked column updating

		/// <summary>
		/// A row-header column is sized only when the grid shows its row header. The width is
		/// applied both as the column Width and through SetMinWidth.
		/// </summary>
		protected virtual void UpdateLinkedColumn()
		{
			if (linkedColumn != null && (Grid.ShowRowHeader || !IsRowHeader))
			{
				linkedColumn.Width = width;
				Grid.SetMinWidth(linkedColumn.Index, width);
			}
		}

		#endregion linked column updating

		#region header cell updating

		private void UpdateHeaderVisualModel()
		{
			if (headerCell != null)
			{
				headerCell.VisualModel = headerStyle.VisualModel;
				headerCell.Invalidate();
			}
		}

		/// <summary>
		/// Reapplies the data style's behaviors to each real cell from row 1 down. Null slots and
		/// cells that are not real Cells are skipped by the as-cast.
		/// </summary>
		private void UpdateDataBehaviorModel()
		{
			if (LinkedColumn != null && dataStyle != null)
			{
				for (int i = 1; i < Grid.Rows.Count; i++)
				{
					SourceGrid2.Cells.Real.Cell dataCell = Grid.GetCell(i, LinkedColumn.Index) as SourceGrid2.Cells.Real.Cell;
					if (dataCell != null)
						dataStyle.SetBehaviors(dataCell, true);
				}
			}
		}

		private void UpdateHeaderBehaviorModel()
		{
			headerStyle.SetBehaviors(headerCell, true);
		}

		private void UpdateDataVisualModel(CellStyle.ChangedEventArgs e)
		{
			if (LinkedColumn != null && dataStyle != null)
			{
				for (int i = 1; i < Grid.Rows.Count; i++)
				{
					SourceGrid2.Cells.Real.Cell dataCell = Grid.GetCell(i, LinkedColumn.Index) as SourceGrid2.Cells.Real.Cell;
					if (dataCell != null)
					{
						// A different model object is assigned to each cell; otherwise the cell is
						// only repainted.
						if (e.NewValue != e.OldValue)
							dataCell.VisualModel = dataStyle.VisualModel;
						else
							dataCell.Invalidate();
					}
				}
			}
		}
		#endregion localstyle cell and cell model update

		#endregion

		#region properties & events

		#region own properties

		[Browsable(false)]
		[DefaultValue(null)]
		public SourceGrid2.ColumnInfo LinkedColumn
		{
			get { return linkedColumn; }
		}

		internal void ResetLinkedColumn()
		{
			linkedColumn = null;
		}

		[Category("Behavior")]
		[DefaultValue(true)]
		public bool Editable
		{
			get
			{
				return flags[ColumnStyle.flagEditable];
			}
			// Also pushes the flag to every cached data model, so cells already created follow the
			// change.
			set
			{
				flags[ColumnStyle.flagEditable] = value;
				foreach (SourceGrid2.DataModels.IDataModel dataModel in dataModelCache)
					dataModel.EnableEdit = Editable;
			}
		}

		public IComparer Comparer
		{
			// The comparer is stored on the header cell, not on this style.
			get { return headerCell.Comparer; }
			set { headerCell.Comparer = value; }
		}

		/// <summary>
		/// Passing the column already held does nothing. The header cell is placed in row 0 only
		/// when the grid has at least one row, and MappingName and Caption get defaults then. For
		/// example, column index 3 yields MappingName "Column3" and a Caption of the same text.
		/// Width, data cells and header text are then refreshed in that order.
		/// </summary>
		internal void SetLinkedColumn(SourceGrid2.ColumnInfo linkedColumn)
		{
			if (linkedColumn != this.linkedColumn)
			{
				this.linkedColumn = linkedColumn;
				if (this.linkedColumn != null && this.linkedColumn.Grid.RowsCount > 0)
				{
					this.linkedColumn.Grid.SetCell(0, this.linkedColumn.Index, headerCell);
					if (MappingName == null)
						MappingName = "Column" + this.linkedColumn.Index.ToString();
					if (Caption == null)
						Caption = MappingName;
				}
				UpdateLinkedColumn();
				UpdateDataCells();
				UpdateHeader();
			}
		}

		#endregion

		#region mappings

		[Category("Data")]
		public string MappingName
		{
			get {
				if (varMappingName != null)
					return tableMappingName + "." + varMappingName;
				else
					return tableMappingName;
			}
			set
			{
				// Splits on the first dot when text stands on both sides. "Orders.Total" gives
				// table "Orders" and var "Total", while "Orders." or ".Total" stays whole as the
				// table name with no var. A null value makes IndexOf throw. Data cells are
				// refreshed afterwards.
				int index = value.IndexOf('.');
				if (index > 0 && index < value.Length - 1)
				{
					tableMappingName = value.Substring(0, index);
					varMappingName = value.Substring(index + 1, value.Length - index - 1);
				}
				else
				{
					tableMappingName = value;
					varMappingName = null;
				}
				UpdateDataCells();
			}
		}

		[Category("Data")]
		[DefaultValue(null)]
		public string DisplayEnableMapping
		{
			get { return displayEnableMapping; }
			set
			{
				// An empty string is stored as null, matching DefaultValue(null).
				if (value != null && value.Length == 0) value = null;
				displayEnableMapping = value;
			}
		}


		[Category("Data")]
		[DefaultValue(false)]
		public bool Translate
		{
			// Read by OnLanguageChanged to decide whether data cells are repainted.
			get { return translate; }
			set { translate = value; }
		}

		/// <summary>
		/// Unlike MappingName, setting TableMappingName or VarMappingName directly does not rebuild
		/// data cells.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public string TableMappingName
		{
			get { return tableMappingName; }
			set { tableMappingName = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public string VarMappingName
		{
			get { return varMappingName; }
			set { varMappingName = value; }
		}


		#endregion

		#region style properties

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter)), Category("Appearance")]
		public Zallevia.EditorSDK.Forms.Grid.HeaderCellStyle HeaderStyle
		{
			get { return headerStyle; }
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter)), Category("Appearance")]
		public Zallevia.EditorSDK.Forms.Grid.CellStyle DataStyle
		{
			get { return dataStyle; }
		}

		#endregion

		#region look & caption

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public SDataGrid Grid
		{
			// Null while unlinked. Otherwise the owning grid, cast to SDataGrid.
			get	{ if (linkedColumn != null) return (SDataGrid)linkedColumn.Grid; else return null; }
		}

		[Category("Appearance"), DefaultValue(50)]
		public int Width
		{
			get { return width; }
			set
			{
				// Stored even while unlinked and applied when the column is next linked.
				width = value;
				UpdateLinkedColumn();
			}
		}

		[Category("Appearance"), DefaultValue(null)]
		public string Caption
		{
			get
			{
				// The getter applies Regex.Escape and the setter applies Regex.Unescape, so a
				// value read and written back keeps the same stored text. The stored, unescaped
				// text is what the header shows and what is looked up in the translation table.
				// Null stays null.
				if (caption != null)
					return System.Text.RegularExpressions.Regex.Escape(caption);
				else
					return caption;
			}
			set
			{
				if (value != null)
					value = System.Text.RegularExpressions.Regex.Unescape(value);
				caption = value;
				UpdateHeader();
			}
		}

		string caption;
		/// <summary>
		/// Translation item whose TextChanged is currently handled, tracked so the handler can be
		/// removed when it no longer applies.
		/// </summary>
		Zallevia.Common.Translation.TranslationItem captionTransItem;

		/// <summary>
		/// Shows the translated message when the grid has a translation table, translation is on
		/// and the table contains the caption. In that case it subscribes to the item's
		/// TextChanged, so later text changes rerun this method. In every other case it
		/// unsubscribes and shows the raw caption. It ends with a repaint.
		/// </summary>
		protected void UpdateHeader()
		{
			SDataGrid grid = Grid;
			if (grid != null && (grid.TransTable != null) && grid.Translate)
			{
				if (grid.TransTable.Contains(caption))
				{
					Zallevia.Common.Translation.TranslationItem transItem = grid.TransTable[caption];
					// Subscribes only when the item changes, so repeated calls do not stack
					// handlers.
					if (!Object.ReferenceEquals(transItem, captionTransItem))
					{
						if (captionTransItem != null)
							captionTransItem.TextChanged -= new EventHandler(this.CaptionTransItem_TextChanged);
						captionTransItem = transItem;
						captionTransItem.TextChanged += new EventHandler(this.CaptionTransItem_TextChanged);
					}
					headerCell.Value = captionTransItem.TranslatedMsg;
				}
				else
				{
					if (captionTransItem != null)
					{
						captionTransItem.TextChanged -= new EventHandler(this.CaptionTransItem_TextChanged);
						captionTransItem = null;
					}
					headerCell.Value = caption;
				}
			}
			else
			{
				if (captionTransItem != null)
				{
					captionTransItem.TextChanged -= new EventHandler(this.CaptionTransItem_TextChanged);
					captionTransItem = null;
				}
				headerCell.Value = caption;
			}
			headerCell.Invalidate();
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public bool IsRowHeader
		{
			get { return isRowHeader; }
			set { isRowHeader = value; }
		}

		#endregion

		#region disposal

		/// <summary>
		/// Fixes focus around the removal. With columns 0 to 4 and column 2 removed, focus in
		/// column 3 moves to column 2, focus in column 2 goes to the nearest valid position for
		/// column 2, and focus in column 1 stays. Focus in the last column is cleared first. Cells
		/// are disposed before the column is removed.
		/// </summary>
		public void Dispose()
		{
			if (linkedColumn != null)
			{
				SDataGrid grid = (SDataGrid)linkedColumn.Grid;
				bool adjustSelection = false;
				SourceGrid2.Position focusPos = grid.Selection.FocusPosition;
				if (focusPos.Column >= grid.Columns.Count - 1)
					grid.Selection.SetFocusPosition(SourceGrid2.Position.Empty);
				if (focusPos.Column > linkedColumn.Index)
				{
					focusPos = new SourceGrid2.Position(focusPos.Row, focusPos.Column - 1);
					adjustSelection = true;
				}
				else
				{
					adjustSelection = (focusPos.Column == linkedColumn.Index);
				}
				SDataGrid.DisposeCells(linkedColumn.Cells);
				linkedColumn.Grid.Columns.Remove(linkedColumn.Index);
				
				linkedColumn = null;
				if (adjustSelection)
					grid.Selection.SetFocusPosition(grid.GetNearestValidFocusPosition(focusPos));
			}
			// Disposes cells that were pushed out but never popped.
			if (savedCells != null)
			{
				SDataGrid.DisposeCells(savedCells);
				savedCells = null;
			}
			if (captionTransItem != null)
			{
				captionTransItem.TextChanged -= new EventHandler(this.CaptionTransItem_TextChanged);
				captionTransItem = null;
			}
			// Detaches from both styles so their events no longer reach this instance.
			SetHeaderStyle(null);
			SetDataStyle(null);

			OnDisposed();
		}

		/// <summary>
		/// Fires the Disposed event. Override to add additional cleanup code.
		/// </summary>
		protected virtual void OnDisposed()
		{
			if (Disposed != null)
				Disposed(this, EventArgs.Empty);
		}

		public event EventHandler Disposed;

		#endregion disposal

		#region IComponent Members

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public ISite Site
		{
			get { return site; }
			set { site = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Zallevia.EditorSDK.IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			// Assigning the same reference returns early. Otherwise the provider is forwarded to
			// both styles and the header is refreshed; headerStyle is used without a null check.
			set
			{
				if (Object.ReferenceEquals(value, serviceProvider))
					return;
				serviceProvider = value;
				if (dataStyle != null)
					dataStyle.ServiceProvider = value;
				headerStyle.ServiceProvider = value;
				UpdateHeader();
			}
		}

		#endregion

		#region style event handling

		private void HeaderStyle_VisualModelChanged(object sender, CellStyle.ChangedEventArgs e)
		{
			UpdateHeaderVisualModel();
		}

		private void HeaderStyle_Disposed(object sender, System.EventArgs e)
		{
			// A style disposed elsewhere is dropped so its events are no longer handled.
			SetHeaderStyle(null);
		}

		private void HeaderStyle_BehaviorModelChanged(object sender, EventArgs e)
		{
			UpdateHeaderBehaviorModel();
		}

		private void DataStyle_VisualModelChanged(object sender, CellStyle.ChangedEventArgs e)
		{
			UpdateDataVisualModel(e);
		}

		private void DataStyle_BehaviorModelChanged(object sender, EventArgs e)
		{
			UpdateDataBehaviorModel();
		}

		private void DataStyle_Disposed(object sender, System.EventArgs e)
		{
			SetDataStyle(null);
		}
		#endregion

		#region event subscriptoin source handling

		private void CaptionTransItem_TextChanged(object sender, EventArgs e)
		{
			UpdateHeader();
		}

		#endregion

		#region IMapping Members

		string IMapping.DisplayEnableMapping
		{
			get { return displayEnableMapping; }
		}

		string IMapping.VarMappingName
		{
			get { return varMappingName; }
		}

		#endregion

		#region other interface members

		public SourceGrid2.Cells.ICellVirtual GetCell(int row)
		{
			// Reads from the grid while linked. After PushCells and unlinking, it reads the saved
			// array with an upper-bound check. Otherwise it returns null.
			if (linkedColumn != null && linkedColumn.Grid != null)
				return linkedColumn.Grid.GetCell(row, linkedColumn.Index);
			else if (savedCells != null && row < savedCells.Length)
				return savedCells[row];
			else
				return null;
		}

		public SourceGrid2.Cells.ICellVirtual[] GetCells()
		{
			// Saved cells come back as a shallow copy, so callers cannot replace entries in the
			// saved array. An empty array, not null, is returned when there is nothing.
			if (linkedColumn != null && linkedColumn.Grid != null)
				return linkedColumn.Grid.GetCellsAtColumn(linkedColumn.Index);
			else if (savedCells != null)
				return (SourceGrid2.Cells.ICellVirtual[])savedCells.Clone();
			else
				return new SourceGrid2.Cells.ICellVirtual[] { };
		}

		#endregion

		#endregion

		#region fields

		ISite site;
		IEditorServiceProvider serviceProvider;

		#endregion FIELDS
	}

	#endregion ColumnStyle
}
