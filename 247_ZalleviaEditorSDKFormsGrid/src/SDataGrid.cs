/*
 * A SourceGrid2 grid control for the editor SDK that shows the rows of a DataTable, keeping row 0
 * as the column header and column 0 as the row header. The DataTable can be passed in directly,
 * wrapped from a Variable, or looked up by variable name through the service provider. The
 * DataSource setter unloads the old table and then loads the new one. Loading sizes the grid, lets
 * each ColumnStyle build its cells, records each DataRow against its grid row in rowTable and
 * hooks the table events that keep the two in step. Column widths can be rescaled to the client
 * width using width, minimum and percentage arrays, which EndInit fills and which column add,
 * remove and resize handlers keep current. Scaling runs only while no BeginInit is pending.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.BehaviorModels;
using SourceLibrary;
using SourceLibrary.ComponentModel;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// SDataGrid with localization and row/col header settings
	/// </summary>
	[Designer(typeof(SDataGridDesigner))]
	public class SDataGrid : SourceGrid2.Grid, System.ComponentModel.ISupportInitialize, Zallevia.EditorSDK.IEditorService, Zallevia.EditorSDK.HelpSupport.IHelpSupport
	{
		/// <summary>
		/// Column styles that build the data cells of each grid column; language changes, service
		/// provider changes and data loading all go through this collection.
		/// </summary>
		private readonly ColumnStyleCollection columnStyles;

		private bool showRowHeader = true;
		private bool showColHeader = true;
		/// <summary>
		/// Height that row 0 gets back when ShowColHeader is turned on again; while the header is
		/// hidden it keeps the last nonzero height.
		/// </summary>
		private int colHeaderHeight;
		private object dataSource;
		/// <summary>
		/// Table currently bound. UnLoadDataSource disposes it, including a table the caller passed
		/// in directly as DataSource.
		/// </summary>
		private DataTable dataTable;
		/// <summary>
		/// Despite its name, this height is applied to every data row (rows 1 and up), in
		/// LoadDataSource, OnRowAdded and the RowHeaderHeight setter.
		/// </summary>
		private int rowHeaderHeight;
		private readonly HeaderColumnStyle rowHeaderColumn;
		/// <summary>
		/// Button of the last grid mouse-down; OnGridClick only does its work when this is the left
		/// button.
		/// </summary>
		private MouseButtons lastButton;
		/// <summary>
		/// Per-column minimum widths, indexed like Columns; null until EndInit(true) fills it, and
		/// the column add and remove handlers do nothing while it is null.
		/// </summary>
		private int[] columnMinWidths = null;
		/// <summary>
		/// Target widths that scaling computes before applying them to the columns; GetColumnsWidth
		/// sums this array while its length still matches the column count.
		/// </summary>
		private int[] columnWidths = null;
		/// <summary>
		/// Share of each column in the total width excluding column 0, used by Percentage scaling.
		/// </summary>
		private double[] columnPercentages = null;
		private ColScaleModes columnScaleMode;
		/// <summary>
		/// None blocks rescaling after a user resize (OnColumnWidthChanged checks it); EndInit and
		/// column add or remove set it to Fit when a scale mode is chosen.
		/// </summary>
		private ColScaleStates columnScaleState = ColScaleStates.None;
		/// <summary>
		/// Focus position held just before the last row or column leave that no handler cancelled.
		/// </summary>
		private Position oldFocusPosition = Position.Empty;
		/// <summary>
		/// Maps each bound DataRow to its RowInfo, so row change and delete events find the grid
		/// row without searching.
		/// </summary>
		private readonly Hashtable rowTable;
		private Zallevia.Common.Translation.TranslationTable transTable;
		private bool translate = true;
		private bool isEntered;
		private bool highlightSelRowHeader;
		private bool highlightSelColHeader;
		private ImageList smallImageList = null;
		/// <summary>
		/// BeginInit nesting depth; the Init property is true only at zero, and ColumnsAutoScale
		/// does nothing otherwise.
		/// </summary>
		private int init = 0;
		private Zallevia.EditorSDK.IEditorServiceProvider serviceProvider = null;
		private bool autosort = false;
		/// <summary>
		/// sorting, sortStatus and sortColumn come from the last left click on a sortable column
		/// header; OnRowAdded re-sorts with them when Autosort is on.
		/// </summary>
		private bool sorting = false;
		private SortStatus sortStatus;
		private int sortColumn;
		private Zallevia.EditorSDK.HelpSupport.HelpInfo helpInfo = null;

		public SDataGrid()
		{
			columnStyles = new ColumnStyleCollection(this,1);

			// Starts with only the header row and no columns; one fixed row and one fixed column
			// keep both headers from scrolling.
			Redim(1, 0);
			FixedColumns = 1;
			base.FixedRows = 1;
			this.rowTable = new Hashtable();
			rowHeaderColumn = new HeaderColumnStyle();
			this.rowHeaderColumn.IsRowHeader = true;

			// Column 0 is created here and linked to the row header style, so data columns always
			// start at index 1. The ColumnsAdded handler is not attached yet, and it would return
			// anyway because the width arrays are still null.
			Columns.Insert(0);
			rowHeaderColumn.SetLinkedColumn(Columns[0]);
			this.rowHeaderColumn.Caption = null;
			// Data rows start at the default height of the header row.
			colHeaderHeight = this.Rows[0].Height;
			this.rowHeaderHeight = colHeaderHeight;

			this.BackColor = SystemColors.AppWorkspace;
			this.EnableMultiSelection = false;
			this.ContextMenuStyle = (ContextMenuStyle)16;
		
			// These handlers keep the three width arrays aligned with Columns when columns are
			// inserted or removed later.
			this.Columns.ColumnsAdded += new IndexRangeEventHandler (Columns_ColumnsAdded);
			this.Columns.ColumnsRemoved += new IndexRangeEventHandler (Columns_ColumnsRemoved);
		
			// Selection focus events are raised again as this grid's own events, and the leaving
			// ones also record oldFocusPosition.
			this.Selection.FocusRowEntered += new RowEventHandler(Selection_FocusRowEntered);
			this.Selection.FocusRowLeaving += new RowCancelEventHandler(Selection_FocusRowLeaving);
			this.Selection.FocusColumnEntered += new ColumnEventHandler(Selection_FocusColumnEntered);
			this.Selection.FocusColumnLeaving += new ColumnCancelEventHandler(Selection_FocusColumnLeaving);
			// Focus changes of the hidden focus panel are raised as this control's own GotFocus
			// and LostFocus.
			HiddenFocusPanel.GotFocus += new EventHandler(HiddenFocusPanel_GotFocus);
			HiddenFocusPanel.LostFocus += new EventHandler(HiddenFocusPanel_LostFocus);
		}
		public bool Autosort
		{
			get
			{
				return autosort;
			}
			set
			{
				autosort = value;
			}
		}
		public ImageList SmallImageList
		{
			set
			{
				smallImageList = value;
			}
			get
			{
				return smallImageList;
			}
		}
		[DefaultValue(false)]
		[Category("Appearance")]
		public bool HighlightSelRowHeader
		{
			get
			{
				return highlightSelRowHeader;
			}
			set
			{
				highlightSelRowHeader = value;
			}
		}
		[DefaultValue(false)]
		[Category("Appearance")]
		public bool HighlightSelColHeader
		{
			get
			{
				return highlightSelColHeader;
			}
			set
			{
				highlightSelColHeader = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEntered
		{
			get
			{
				return isEntered;
			}
		}
		protected override void OnEnter(EventArgs e)
		{
			// The flag is set before the base call so that Enter handlers already see IsEntered as
			// true.
			this.isEntered = true;
			base.OnEnter(e);
			this.Redraw = true;
		}
		protected override void OnLeave(EventArgs e)
		{
			this.isEntered = false;
			base.OnLeave(e);	
			this.Redraw = true;
		}
		
		/// <summary>
		/// Supplies the SDK Selection subclass; the Selection property casts base.Selection to that
		/// type, so this override must keep returning it.
		/// </summary>
		protected override SourceGrid2.Selection CreateSelectionObject()
		{
			return new Zallevia.EditorSDK.Forms.Grid.Selection(this);
		}
		
		[Category("Behavior")]
		[DefaultValue(ColScaleModes.None)]
		public ColScaleModes ColumnScaleMode
		{
			get
			{
				return columnScaleMode;
			}
			set
			{
				columnScaleMode = value;
			}
		}
		[DefaultValue(10)]
		public new int AutoSizeMinHeight
		{
			get
			{
				return base.AutoSizeMinHeight;
			}
			set
			{
				base.AutoSizeMinHeight = value;
			}
		}
		[DefaultValue(10)]
		public new int AutoSizeMinWidth
		{
			get
			{
				return base.AutoSizeMinWidth;
			}
			set
			{
				base.AutoSizeMinWidth = value;
			}
		}
		[DefaultValue(false)]
		public new bool AutoStretchColumnsToFitWidth
		{
			get
			{
				return base.AutoStretchColumnsToFitWidth;
			}
			set
			{
				base.AutoStretchColumnsToFitWidth = value;
			}
		}
		[DefaultValue(false)]
		public new bool AutoStretchRowsToFitHeight
		{
			get
			{
				return base.AutoStretchRowsToFitHeight;
			}
			set
			{
				base.AutoStretchRowsToFitHeight = value;
			}
		}
		[DefaultValue(false)]
		public new bool CustomSort
		{
			get
			{
				return base.CustomSort;
			}
			set
			{
				base.CustomSort = value;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Rescaling comes after the base layout, so it uses the updated display rectangle.
			base.OnLayout(levent);
			
			this.ColumnsAutoScale();
		}
		protected override void OnResize(EventArgs e)
		{
			// Rescaling here runs before the base resize handling.
			this.ColumnsAutoScale();
			base.OnResize(e);
		}

		protected override void RecalcVScrollBar()
		{
			// After the base computes the vertical bar, the heights of the fixed rows are taken
			// out of its range, since those rows never scroll.
			base.RecalcVScrollBar();

			if(this.VScrollBar != null)
			{
				// update bars
				int height = this.ClientRectangle.Height - (this.HScrollBar != null ? this.HScrollBar.Height : 0);
				for(int i = 0; i < FixedRows && i < this.RowsCount; i++)
				{
					int rowHeight = Rows[i].Height;
					height -= rowHeight;
					// substract from maximum height!
					VScrollBar.Maximum -= rowHeight;
				}

				// One small step scrolls by one data row height.
				VScrollBar.SmallChange = this.RowHeaderHeight;
				VScrollBar.LargeChange = Math.Max(Math.Max(Math.Min(5, VScrollBar.Maximum), height), 0);
			}
		}
		public void ColumnsAutoScale()
		{
			// Rescales every column; the private overload can leave one column's computed width
			// unchanged.
			ColumnsAutoScale(null);
		}
		private void ColumnsAutoScale(ColumnInfo exceptCol)
		{
			// Scaling needs run time, at least one data column besides the row header, no pending
			// BeginInit, and a width array that matches the current column count.
			if(!DesignMode && Columns.Count > 1 && Init && columnWidths != null && columnWidths.Length == Columns.Count)
			{
				if(columnScaleMode != ColScaleModes.None)
				{
					bool will_scale;
					int clientWidth = this.DisplayRectangle.Width;
					int usedWidth = this.GetColumnsWidth();
					// Fit always rescales. Undersize (a user made the columns narrower than the
					// client) rescales only once they exceed the client width, and Oversize only
					// once they fall below it.
					will_scale = columnScaleState == ColScaleStates.Fit;
					will_scale |= columnScaleState == ColScaleStates.Undersize && usedWidth > clientWidth;
					will_scale |= columnScaleState == ColScaleStates.Oversize && usedWidth < clientWidth;

					if(will_scale)
					{
						// Drawing is suspended while several widths change and is turned back on
						// at the end.
						this.Redraw = false;
						columnScaleState = ColScaleStates.Fit;
						int cols = Columns.Count - 1;
						ColumnInfo col;

						// LastColumn has no case here, so in that mode only the last-column fill
						// below runs.
						switch(columnScaleMode)
						{
							case ColScaleModes.Percentage:
								// Each middle column gets its share of the client width minus the
								// row header, but never less than its minimum. Example: share
								// 0.25, client 420, header 20 gives 100. The last column is
								// skipped because it is filled below.
								for(int i = 1; i < Columns.Count - 1; i++)
								{
									if(Columns[i] != exceptCol)
									{
										// The width is truncated to an integer.
										int w = (int)(columnPercentages[i] * (clientWidth - Columns[0].Width));
										if(w < columnMinWidths[i])
											columnWidths[i] = columnMinWidths[i];
										else
											columnWidths[i] = w;
									}
								}
								break;

							case ColScaleModes.Linear:
								bool restart;
								int nCols = Columns.Count - 1;
								// Linear spreads the difference evenly over the data columns,
								// including the last one, and repeats while the columns are still
								// too wide.
								int diff = clientWidth - usedWidth;
								do
								{
									restart = false;
									if(clientWidth < usedWidth)
										diff -= nCols;

									for(int i = 1; i < Columns.Count; i ++)
									{
										if(Columns[i] != exceptCol)
										{
											int w = columnWidths[i] + diff / nCols;
											// A column that would go below its minimum is held at
											// the minimum, so the remaining deficit falls on the
											// other columns in the next pass.
											if(w >= columnMinWidths[i])
											{
												columnWidths[i] = w;
												restart = true;
											}
											else if(columnWidths[i] != columnMinWidths[i])
											{
												columnWidths[i] = columnMinWidths[i];
												restart = true;
											}
										}
									}
									// A new pass runs only if some width changed and the total
									// still exceeds the client width; growing the columns stops
									// after one pass.
									if(restart)
									{
										usedWidth = GetColumnsWidth();
										diff = clientWidth - usedWidth;
										restart = diff < 0;
									}
								}while(restart);
								break;
						}
						// Only the middle columns take their computed widths; the last column is
						// sized from what space remains.
						for(int i = 1; i < Columns.Count - 1; i++)
							Columns[i].Width = columnWidths[i];

						cols = Columns.Count - 1;
						col = Columns[cols];
						// The last column stretches or shrinks so its right edge meets the client
						// width. Example: width 80, Right 450, client 420 gives 50, unless that is
						// below its minimum.
						int lastW = col.Width + clientWidth - col.Right;

						if(lastW < columnMinWidths[cols])
							Columns[cols].Width = columnMinWidths[cols];
						else
							Columns[cols].Width = lastW;

						this.Redraw = true;
					}
				}
			}
		}

		/// <summary>
		/// Redeclared so the designer shows and serializes it with a default of 1.
		/// </summary>
		[Browsable(true),
		DefaultValue(1),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public new int FixedColumns
		{
			get
			{
				return base.FixedColumns;
			}
			set
			{
				base.FixedColumns = value;
			}
		}
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			// Escape, Enter and Tab count here only when SpecialKeys turns on their handling for
			// the grid.
			bool cont = keyData == Keys.Escape && (this.SpecialKeys & GridSpecialKeys.Escape) == GridSpecialKeys.Escape;
			cont |= keyData == Keys.Return && (this.SpecialKeys & GridSpecialKeys.Enter) == GridSpecialKeys.Enter;
			cont |= keyData == Keys.Tab && (this.SpecialKeys & GridSpecialKeys.Tab) == GridSpecialKeys.Tab;
			SourceGrid2.Cells.ICellVirtual cell = this.GetCell(Selection.FocusPosition);

			// While the focused cell is editing, other command keys return false so that the
			// editor control receives them.
			if((cell != null) && (cell.IsEditing(this.Selection.FocusPosition)) && !cont)
				return false;
			else
				return base.ProcessCmdKey(ref msg,keyData);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Enter gets the special handling below only if SpecialKeys includes Enter.
			bool enterT = (this.SpecialKeys & GridSpecialKeys.Enter) == GridSpecialKeys.Enter;
			bool ctrlKey = (keyData & Keys.Control) == Keys.Control;
			bool shiftKey = (keyData & Keys.Shift) == Keys.Shift;
			bool keyTab = (keyData & Keys.KeyCode) == Keys.Tab;
			bool keyReturn = (keyData & Keys.KeyCode) == Keys.Return;

			SourceGrid2.Cells.ICellVirtual cell = GetCell(Selection.FocusPosition);
			if(keyTab)
			{
				// Ctrl+Shift+Tab and Ctrl+Tab go to the base as fixed key values, so the grid's
				// own cell Tab movement does not handle them.
				if(shiftKey && ctrlKey) return base.ProcessDialogKey(Keys.Back | Keys.Shift | Keys.LButton);
				if(ctrlKey) return base.ProcessDialogKey(Keys.Tab);
			}
			// transmit double click to window
			if(ctrlKey && keyReturn)
			{
				OnGridDoubleClick(EventArgs.Empty);
				return true;
			}

			if(cell != null)
			{
				//special case enter handling
				if(keyData == Keys.Return && enterT)
				{
					// Enter on an editing cell ends the edit and then moves on as Tab would.
					if(cell.IsEditing(this.Selection.FocusPosition))
					{
						cell.EndEdit(false);
						ProcessSpecialGridKey(new KeyEventArgs(Keys.Tab));
						return true;
					}
					else if(cell is CheckBoxCell)
					{
						ProcessSpecialGridKey(new KeyEventArgs(Keys.Tab));
						return true;
					}
					else
					{		
						if(cell.DataModel == null || (cell.DataModel != null && !cell.DataModel.EnableEdit))
						{
							ProcessSpecialGridKey(new KeyEventArgs(Keys.Tab));
							return true;
						}
						else
						{
							// Enter on an editable cell that is not editing goes to the cell's key
							// handling instead of moving on.
							cell.OnKeyDown(new PositionKeyEventArgs(Selection.FocusPosition, cell, new KeyEventArgs(keyData)));
							return true;
						}
					}
				}
				else if(keyData == Keys.F2)
				{
					// F2 always goes to the focused cell's key handling and is consumed.
					cell.OnKeyDown(new PositionKeyEventArgs(Selection.FocusPosition, cell, new KeyEventArgs(keyData)));
					return true;
				}
			}
			return base.ProcessDialogKey(keyData);
		}

		[Category("Focus")]
		public event RowCancelEventHandler FocusRowLeaving;
		[Category("Focus")]
		public event RowEventHandler FocusRowEntered;
		[Category("Focus")]
		public event ColumnCancelEventHandler FocusColumnLeaving;
		[Category("Focus")]
		public event ColumnEventHandler FocusColumnEntered;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(20)]
		[Category("Appearance")]
		public int ColHeaderHeight
		{
			get
			{
				return colHeaderHeight;
			}
			set
			{
				// The value is stored in any case but reaches row 0 only while the header is
				// shown; a hidden header keeps row 0 at height 0.
				colHeaderHeight = value;
				if(ShowColHeader)
					this.Rows[0].Height = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(20)]
		[Category("Appearance")]
		public int RowHeaderHeight
		{
			get
			{
				return rowHeaderHeight;
			}
			set
			{
				rowHeaderHeight = value;
				// Only existing data rows are resized; rows added later get the height from
				// OnRowAdded or LoadDataSource.
				for (int i=1; i<RowsCount; i++)
				{
					this.Rows[i].Height = rowHeaderHeight;
				}
			}
		}
	
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Columns")]
		public HeaderColumnStyle RowHeaderColumn
		{
			get
			{
				return rowHeaderColumn;
			}
		}

		[Category("Behavior")]
		[DefaultValue(GridSelectionMode.Cell)]
		public GridSelectionMode SelectionMode
		{
			get
			{
				return Selection.SelectionMode;
			}
			set
			{
				this.Selection.SelectionMode = value;
			}
		}

		public new Selection Selection
		{
			get
			{
				// Valid because CreateSelectionObject always creates this type.
				return ((Selection)base.Selection);
			}
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		public bool EnableMultiSelection
		{
			get
			{
				return Selection.EnableMultiSelection;
			}
			set
			{
				Selection.EnableMultiSelection = value;
			}
		}

		public bool DesignMode
		{
			get
			{
				// Makes the protected DesignMode of the base public.
				return base.DesignMode;
			}
		}

		public override ISite Site
		{
			get
			{
				return base.Site;
			}
			set
			{
				// make sure the display is refreshed in design mode
                base.Site = value;
                if (value != null && value.DesignMode)
				{
					Redim(2, Columns.Count);
					this.rowHeaderColumn.UpdateDataCells();
					foreach(ColumnStyle col in columnStyles)
						col.UpdateDataCells();
					rowHeaderHeight = this.Rows[1].Height;
				}
			}
		}

		public override void RefreshLinkedControlsBounds()
		{
			// Places each linked control over its cell, converting the cell's display rectangle to
			// panel coordinates; a position with no panel throws.
			foreach (DictionaryEntry entry in this.LinkedControls)
			{
				Position pos = (Position) entry.Value;
				Control ctrl = (Control) entry.Key;
				SourceGrid2.Cells.ICellVirtual cell = GetCell(pos);
				GridSubPanel panel = PanelAtPosition(pos);
				if (panel == null)
					throw new SourceGridException("Invalid position, panel not found");
				// patch: remove border width
				Rectangle r;
				// With UseCellBorder the border of the cell's visual model is cut out of the
				// rectangle first.
				if(cell != null && LinkedControls.UseCellBorder == true)
					r = cell.VisualModel.Border.RemoveBorderFromRectanlge(panel.RectangleGridToPanel(this.PositionToDisplayRect(pos)));
				else
					r = panel.RectangleGridToPanel(this.PositionToDisplayRect(pos));
				ctrl.Bounds = r;
				// When the control keeps a smaller height than the cell, it is shifted down by the
				// cell's text alignment. Example: cell height 24, control 20, middle alignment
				// moves it down by 2.
				if(cell != null && r.Height > ctrl.Bounds.Height)
				{
					SourceLibrary.Drawing.ContentAlignment a = cell.VisualModel.TextAlignment;
					if (SourceGrid2.Utility.IsMiddle(a))
						ctrl.Top += (r.Height - ctrl.Bounds.Height)/2;
					else if (SourceGrid2.Utility.IsBottom(a))
						ctrl.Top += (r.Height - ctrl.Bounds.Height);
				}
			}
		}

		[DefaultValue(null)]
		[TypeConverter(typeof(DataSourceConverter))]
		[Category("Data")]
		public object DataSource
		{
			get
			{
				return this.dataSource;
			}
			set
			{
				// Order: the Changing event with old and new values, unload the old table, store,
				// load, then the Changed event. Assigning the same value again still unloads and
				// reloads.
				object oldDataSource = this.dataSource;
				
				OnDataSourceChanging(oldDataSource, value);

				UnLoadDataSource();
				this.dataSource = value;
				LoadDataSource();
				
				OnDataSourceChanged(oldDataSource, this.dataSource);
			}
		}
		
		public event DataSourceEventHandler DataSourceChanging;
		public event DataSourceEventHandler DataSourceChanged;
		public event EventHandler DataSourceLoaded;

		protected virtual void OnDataSourceChanging(object oldDataSource, object newDataSource)
		{
			if (DataSourceChanging != null)
				DataSourceChanging(this, new DataSourceEventArgs(oldDataSource, newDataSource));
		}

		protected virtual void OnDataSourceChanged(object oldDataSource, object newDataSource)
		{
			if (DataSourceChanged != null)
				DataSourceChanged(this, new DataSourceEventArgs(oldDataSource,newDataSource));
		}

		protected virtual void OnDataSourceLoaded()
		{
			if (DataSourceLoaded != null)
				DataSourceLoaded(this, EventArgs.Empty);
		}

		public event CellEventHandler CellValidated;
		public event ValidatingCellEventHandler CellValidating;
		public event CellEventHandler CellClearing;
		public event CellEventHandler CellCleared;

		protected internal virtual void OnCellValidated(CellEventArgs e)
		{
			if (CellValidated != null)
				CellValidated(this, e);
		}
		protected internal virtual void OnCellValidating(ValidatingCellEventArgs e)
		{
			if (CellValidating != null)
				CellValidating(this, e);
		}
		protected internal virtual void OnCellClearing(CellEventArgs e)
		{
			if (CellClearing != null)
				CellClearing(this, e);
		}
		protected internal virtual void OnCellCleared(CellEventArgs e)
		{
			if (CellCleared != null)
				CellCleared(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Clearing DataSource unloads and disposes the bound table; clearing
				// ServiceProvider unlinks translation and help support.
				DataSource = null;
				ServiceProvider = null;
				if(dataTable != null)
				{
					dataTable.Dispose();
					dataTable = null;
				}
			}
			base.Dispose(disposing);
		}

		public static void DisposeCells(System.Collections.IEnumerable cells)
		{
			// A null sequence is ignored, and items that do not implement IDisposable are skipped.
			if(cells == null) return;
			foreach(Object obj in cells)
			{
				IDisposable disp = obj as IDisposable;
				if(disp != null) disp.Dispose();
			}
		}

		[DefaultValue(typeof(Color),"AppWorkspace")]
		[Category("Appearance")]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataTable DataTable
		{
			get
			{
				return dataTable;
			}
		}

		[DefaultValue(true)]
		[Category("Appearance")]
		public bool ShowRowHeader
		{
			get
			{
				return showRowHeader;
			}
			set
			{
				showRowHeader = value;
				// Hiding sets column 0 to width 0; showing takes the width from the row header
				// style.
				if(!value)
				{
					Columns[0].Width = 0;
				}
				else
					Columns[0].Width = this.rowHeaderColumn.Width;
			}
		}
		[DefaultValue(true)]
		[Category("Appearance")]
		public bool ShowColHeader
		{
			get
			{
				return showColHeader;
			}
			set
			{
				showColHeader = value;
				if(!value)
				{
					// The height is saved only when nonzero, so hiding twice does not overwrite
					// the saved height with 0.
					if(this.Rows[0].Height > 0)
						colHeaderHeight = this.Rows[0].Height;
					this.Rows[0].Height = 0;
				}
				else
					this.Rows[0].Height = colHeaderHeight;
			}
		}

		private class ColumnInfoCollectionEditor : Zallevia.Common.Design.Editors.CustomCollectionEditor
		{
			protected override Zallevia.Common.Design.Editors.CustomCollectionEditorForm CreateForm()
			{
				return new ColumnInfoCollectionEditorForm();
			}

			/// <summary>
			/// While the editor form is open FixedColumns is set to 0, then put back to the saved
			/// count; the Redraw calls come after each change.
			/// </summary>
			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				object ret;
				int fixCol = 0;
				ColumnStyleCollection colls = value as ColumnStyleCollection;
				if(colls != null)
				{
					fixCol = colls.Grid.FixedColumns;
					colls.Grid.FixedColumns = 0;
					colls.Grid.Redraw = true;
				}
				ret = base.EditValue (context, provider, value);
				if(colls != null)
				{
					colls.Grid.FixedColumns = fixCol;
					colls.Grid.Redraw = true;
				}

				return ret;
			}
		}
		[EditorAttribute(typeof(ColumnInfoCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Appearance")]
		public ColumnStyleCollection ColumnStyles
		{
			get
			{
				return columnStyles;
			}
		}
		private delegate void InvalidateDelegate();

		private class ColumnInfoCollectionEditorForm : Zallevia.Common.Design.Editors.CustomCollectionEditorForm
		{
			public ColumnInfoCollectionEditorForm() : base()
			{
				// The form only sets its title here.
				Text = "ColumnStyle Collection Editor";
			}

			protected override void SetProperties(Zallevia.Common.Design.Editors.TItem titem, object reffObject)
			{
				// The header style shows as "RowHeader" and other styles show their caption, using
				// the same image indexes.
				if(reffObject is HeaderColumnStyle)
				{
					titem.Text = "RowHeader";
					titem.SelectedImageIndex = 0;
					titem.ImageIndex = 2;
				}
				else if(reffObject is ColumnStyle)
				{
					ColumnStyle cs = reffObject as ColumnStyle;
					titem.Text = cs.Caption;
					titem.SelectedImageIndex = 0;
					titem.ImageIndex = 2;
				}
				else
					base.SetProperties (titem, reffObject);
			}

			protected override void SetSelProperties()
			{
				// After an edit, the selected nodes take their current captions; the header node
				// keeps its text and non-style nodes show "dummy".
				Zallevia.Common.Design.Editors.TItem[] selNodes = GetSelectedNodes();
				foreach(Zallevia.Common.Design.Editors.TItem node in selNodes)
				{
					if(node.Value is ColumnStyle)
					{
						if(!(node.Value is HeaderColumnStyle))
						{
							ColumnStyle cs = node.Value as ColumnStyle;
							node.Text = cs.Caption;
						}						
					
					}
					else
						node.Text = "dummy";
				}
			}

			protected override Type[] CreateNewItemTypes(IList coll)
			{
				 // Column style types the collection editor offers for new entries.
				 return new Type[]{typeof(ImageColumnStyle),
					 typeof(TextBoxColumnStyle),
					 typeof(LabelColumnStyle),
					 typeof(ComboBoxColumnStyle),
					 typeof(CheckBoxColumnStyle),
					 typeof(Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle),
					 typeof(GenericColumnStyle)};
			}
		}
	
		// Selection
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RowInfo FocusRow
		{
			get
			{
				return Selection.FocusRow;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CellsContainsFocus
		{
			get
			{
				return ContainsFocus;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ColumnInfo FocusColumn
		{
			get
			{
				return Selection.FocusColumn;
			}
		}

		public void SelectAndFocusRow(int index)
		{
			// Selects the whole row from column 1 to the last column, leaving out the row header,
			// and then scrolls the row's column 0 into view.
			Selection.Clear();
			this.Rows[index].Focus();
			Selection.AddRange(new Range(index,1,index,this.ColumnsCount-1));
			ShowCell(new Position(index,0));
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Position FocusPosition
		{
			get
			{
				return Selection.FocusPosition;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Position OldFocusPosition
		{
			get
			{
				return oldFocusPosition;
			}
		}
		
		//Data handling
		protected virtual void UnLoadDataSource()
		{
			// Does nothing when no table is bound. Cells are disposed both from the rows and from
			// what each style hands back through PopCells.
			if (dataTable != null)
			{
				foreach (RowInfo row in Rows)
					DisposeCells(row.Cells);
				foreach (ColumnStyle cs in columnStyles)
					DisposeCells(cs.PopCells());	
			
				// Outside design mode the grid shrinks back to the header row, keeping its
				// columns.
				if (!DesignMode)
					Redim(1,Columns.Count);
				
				this.rowTable.Clear();

				// The handlers are detached before the table is disposed, so the disposed table no
				// longer calls this grid.
				dataTable.RowChanged -= new DataRowChangeEventHandler(this.DataTable_RowChanged);
				dataTable.RowDeleted -= new DataRowChangeEventHandler(this.DataTable_RowDeleted);
				dataTable.Columns.CollectionChanged -= new System.ComponentModel.CollectionChangeEventHandler(this.DataTableColumns_CollectionChanged);

				dataTable.Dispose();
				dataTable = null;
			}
		}
		protected virtual void LoadDataSource()
		{
			DataTable dat = dataSource as DataTable;

			// A string is a variable name resolved through the service provider, and a Variable is
			// wrapped directly; any other value leaves the grid unbound.
			if(dat ==  null)
			{
				string varName = dataSource as string;
				var var = dataSource as Zallevia.EditorSDK.Data.Variable;
				
				if(varName != null)
				{
					// With no provider yet, a named source stays unresolved; the ServiceProvider
					// setter loads it again once a provider is set.
					if(serviceProvider == null) return;
					
					Zallevia.EditorSDK.Data.VariableCollection vars =
						Zallevia.EditorSDK.Data.VariableCollection.GetVariableCollection(serviceProvider);

					// A provider without the variable collection service causes an exception.
					if(vars == null) 
						throw new Zallevia.EditorSDK.Data.VarException("VariableCollection service not available");

					dataTable = new Zallevia.EditorSDK.Data.VarDataTable(vars[varName]);
				}
				else if(var != null)
				{
					dataTable = new Zallevia.EditorSDK.Data.VarDataTable(var);
				}
				else
					return;
			}
			else dataTable = dat;

			// In design mode the table is kept but no rows are built and no table events are
			// hooked.
			if (!DesignMode)
			{
				//remember focus position if any
				var focPos = this.Selection.FocusPosition;

				// One grid row per DataRow plus the header row, so grid row i shows DataRow i-1.
				Redim(dataTable.Rows.Count+1,Columns.Count);
				this.rowTable.Clear();
				dataTable.RowChanged += new DataRowChangeEventHandler(this.DataTable_RowChanged);
				dataTable.RowDeleted += new DataRowChangeEventHandler(this.DataTable_RowDeleted);
				dataTable.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(this.DataTableColumns_CollectionChanged);
				// Cells are built only after the rows exist, first for the row header and then for
				// each style.
				this.rowHeaderColumn.UpdateDataCells();
				foreach(ColumnStyle cs in columnStyles)
				{
					cs.UpdateDataCells();
				}
				for(int i=1; i<Rows.Count;i++)
				{
					DataRow row = dataTable.Rows[i-1];
					Rows[i].Height = this.rowHeaderHeight;
					this.rowTable.Add(row,Rows[i]);
				}

				//restore focus position if any
				this.Selection.SetFocusPosition(GetNearestValidFocusPosition(focPos));
				OnDataSourceLoaded();
			}
		}

		private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// Added rows get new grid rows; every other action only repaints the mapped row.
			if(e.Action == DataRowAction.Add)
			{
				OnRowAdded(e);
			}
			else
			{
				OnRowChanged(e);
			}
		}

		protected virtual void OnRowChanged(DataRowChangeEventArgs e)
		{
			var row = (RowInfo) rowTable[e.Row];
			foreach (SourceGrid2.Cells.Real.Cell cl in row.Cells)
				if(cl != null) 
				{
					// Events from another thread queue the repaint on the UI thread through
					// BeginInvoke instead of touching the cell directly.
					if (InvokeRequired)
					{
						this.BeginInvoke(new InvalidateDelegate(cl.Invalidate), null);
					}
					else
					{
						cl.Invalidate();			
					}
				}
		}

		protected virtual void OnRowAdded(DataRowChangeEventArgs e)
		{
			// remember focus position if any
			Position focPos = Selection.FocusPosition;

			// The new grid row always goes at the end. Example: a header and 4 data rows give pos
			// 5, and the grid grows to 6 rows.
			int pos = RowsCount;
			Redim(pos+1,Columns.Count);
			rowTable.Add(e.Row,Rows[pos]);
			foreach(ColumnStyle cs in columnStyles)
			{
				cs.UpdateDataCell(e.Row,pos);
			}
			this.rowHeaderColumn.UpdateDataCell(pos);
			Rows[pos].Height = this.rowHeaderHeight;			
			//restore focus position if any
			this.Selection.SetFocusPosition(GetNearestValidFocusPosition(focPos));
			// The rows below the header are re-sorted by the last clicked column only when
			// Autosort is on and that header click had sorting enabled; the comparer comes from
			// the header cell when it has one.
			if(Autosort && sorting)
			{
				Range range = new Range(1,0,RowsCount-1,ColumnsCount-1);
				bool ascending = sortStatus.Mode == GridSortMode.Ascending? true: false;
				ColumnInfo column = Columns[sortColumn];
				IComparer comparer = null;
				if(column.Cells.Length > 0)
				{
					SourceGrid2.Cells.Real.ColumnHeader colHeader = column.Cells[0] as SourceGrid2.Cells.Real.ColumnHeader;
					if(colHeader != null)
						comparer = colHeader.Comparer;
				}										
				SortRangeRows(range,sortColumn,ascending,comparer);
			}
		}

		private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
		{			
			// control try to delete row when last is focused
			Position focPos = this.Selection.FocusPosition;		
			// When focus is on the last row, it is cleared before that row is removed.
			if(focPos.Row >= RowsCount-1)
				this.Selection.SetFocusPosition(Position.Empty);

			var row = (RowInfo) rowTable[e.Row];
			// The grid row is found through rowTable, and its mapping is dropped after it is
			// removed.
			Rows.Remove(row.Index);
			this.rowTable.Remove(e.Row);

			//restore focus position if any
			this.Selection.SetFocusPosition(GetNearestValidFocusPosition(focPos));
			InvalidateCells();
		}

		internal Position GetNearestValidFocusPosition(Position position)
		{
			int rRow, rCol;
			// An empty position starts the search at the first data cell (1,1); positions past the
			// grid are clamped to the last row and column.
			if(position == Position.Empty)
			{
				rRow = 1;
				rCol = 1;
			}
			else
			{
				rRow = position.Row;
				rCol = position.Column;
			}

			if(rRow > RowsCount-1) rRow = RowsCount-1;
			if(rCol > ColumnsCount-1) rCol = ColumnsCount-1;

			// An empty grid, with no rows or no columns, gives Position.Empty.
			if(rCol < 0 || rRow < 0) return Position.Empty;

			int sRow = rRow;
			int i = 0;
			// Rows are searched outward from the start, first above and then below at each
			// distance, and the upward steps stop before row 0. Example: from row 3 the order is
			// 3, 3, 2, 4, 1, 5 and so on.
			while(sRow - i > 0 || sRow + i < RowsCount)
			{
				rRow = sRow - i;
				if(rRow > 0)
				{
					Position pos = GetValidFocusPositionInRow(rRow, rCol);
					if(pos != Position.Empty) return pos;
				}

				rRow = sRow + i;
				if(rRow < RowsCount)
				{
					Position pos = GetValidFocusPositionInRow(rRow, rCol);
					if(pos != Position.Empty) return pos;
				}
				i++;
			}
			return Position.Empty;
		}

		private Position GetValidFocusPositionInRow(int row, int startCol)
		{
			int i = 0;
			// Same outward search across one row, where the leftward steps stop before column 0;
			// the first cell that can take focus is returned.
			while(startCol - i > 0 || startCol + i < ColumnsCount)
			{
				int col = startCol - i;
				if(col > 0)
				{
					SourceGrid2.Cells.ICellVirtual cl = GetCell(row, col);
					if(cl != null && cl.CanReceiveFocus) return new Position(row, col);
				}
				col = startCol + i;
				if(col < ColumnsCount)
				{
					SourceGrid2.Cells.ICellVirtual cl = GetCell(row, col);
					if(cl != null && cl.CanReceiveFocus) return new Position(row, col);
				}
				i++;
			}
			return Position.Empty;
		}

		private void DataTableColumns_CollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
		{
			switch (e.Action)
			{
				// Only the first style whose TableMappingName matches the added or removed column
				// rebuilds its cells; other actions are ignored.
				case System.ComponentModel.CollectionChangeAction.Add :
				case System.ComponentModel.CollectionChangeAction.Remove :
					DataColumn dc = (DataColumn)e.Element;
					foreach(ColumnStyle cs in columnStyles)
					{
						if (dc.ColumnName == cs.TableMappingName)
						{
							cs.UpdateDataCells();
							break;
						}
					}
					break;
			}
		}

		// focus
		private void Selection_FocusRowEntered(object sender, RowEventArgs e)
		{
			OnFocusRowEntered(e);
		}

		private void Selection_FocusRowLeaving(object sender, RowCancelEventArgs e)
		{
			OnFocusRowLeaving(e);
			// Only a leave that no handler cancelled records the position, taken before focus
			// moves.
			if(!e.Cancel)
				this.oldFocusPosition = this.Selection.FocusPosition;
		}
		private void Selection_FocusColumnEntered(object sender, ColumnEventArgs e)
		{
			OnFocusColumnEntered(e);
		}

		private void Selection_FocusColumnLeaving(object sender, ColumnCancelEventArgs e)
		{
			OnFocusColumnLeaving(e);
			if(!e.Cancel)
				this.oldFocusPosition = this.Selection.FocusPosition;
		}

		private bool Init
		{
			get
			{
				return init == 0;
			}
		}

		public void BeginInit()
		{
			// Calls can nest; each EndInit undoes one step.
			init++;
		}
		public void EndInit(bool setColumnWidth)
		{
			// With true, the current widths become each column's minimum; false keeps the earlier
			// minimums.
			if(setColumnWidth)
			{
				columnMinWidths = new int[Columns.Count];
				for(int i = 0; i < Columns.Count; i++)
					columnMinWidths[i] = Columns[i].Width;
			}

			this.UpdateColumnWidths();
			this.UpdateColumnPercentages();

			// The counter never goes below zero, so an extra EndInit is ignored.
			if(init > 0) init--;
			//set the scale parameter to the correct value
			if(columnScaleMode != ColScaleModes.None)
			{
				// Forcing Fit makes the scaling call below rescale without any width check, but
				// only once all nested inits have ended.
				columnScaleState = ColScaleStates.Fit;
				ColumnsAutoScale();
			}
		}

		public void EndInit()
		{
			EndInit(true);
		}

		private int GetColumnsWidth()
		{
			int width = 0;
			// Column 0 is included in the sum; while the array matches the column count the target
			// widths are summed instead of the actual ones.
			if(columnWidths != null && columnWidths.Length == Columns.Count)
			{
				for(int i = 0; i < Columns.Count; i++)
					width += columnWidths[i];
			}
			else
			{
				for(int i = 0; i < Columns.Count; i++)
					width += Columns[i].Width;
			}
			return width;
		}

		public ColumnStyle GetColStyle(int col)
		{
			// Returns the first style linked to that column index, or null.
			foreach(ColumnStyle cs in this.columnStyles)
			{
				if(cs.LinkedColumn != null && cs.LinkedColumn.Index == col)
					return cs;
			}

			return null;
		}

		private void UpdateColumnPercentages()
		{
			// The denominator leaves out column 0 (the row header). Example: widths 20, 100 and
			// 300 give 400 and shares 0.05, 0.25 and 0.75; column 0's share is computed but
			// Percentage scaling never reads it.
			int distribuibleWidth = (columnWidths.Length > 0) ? -columnWidths[0] : 0;
			foreach(int width in columnWidths)
				distribuibleWidth += width;

			columnPercentages = new double[columnWidths.Length];
			for(int i = 0; i < columnWidths.Length; i++)
				columnPercentages[i] = (double)columnWidths[i] / distribuibleWidth;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Zallevia.EditorSDK.IEditorServiceProvider ServiceProvider
		{
			get
			{
				return this.serviceProvider;
			}
			set
			{
				// Assigning the current provider again does nothing.
				if(value == this.serviceProvider) return;
				// The old provider's cleanup hook runs before anything is unlinked.
				if(this.serviceProvider != null) CleanupSP();

				UnlinkTranslation();

				// always call unload beforehand!
				if(dataSource is string) UnLoadDataSource();
				// Help support is removed while serviceProvider still holds the old provider.
				Zallevia.EditorSDK.HelpSupport.EditorHelp.RemoveHelpSupport(this, serviceProvider);

				serviceProvider = value;
				rowHeaderColumn.ServiceProvider = value;
				columnStyles.ServiceProvider = value;

				// Help support is added back only for an existing HelpInfo with a nonempty
				// bookmark; HelpInfoAvail is checked first so no HelpInfo is created here.
				if(this.HelpInfoAvail && this.helpInfo.Bookmark != null && this.helpInfo.Bookmark.Length > 0)
					Zallevia.EditorSDK.HelpSupport.EditorHelp.AddHelpSupport(this, serviceProvider);

				if(dataSource is string) LoadDataSource();
				LinkTranslation();
				this.Invalidate();
				// InitSP comes last, after data, translation and help are in place.
				if(this.serviceProvider != null) InitSP();
			}
		}

		/// <summary>
		/// Hooks for derived classes: CleanupSP runs with the old provider still set, and InitSP
		/// runs after a new non-null provider is in place.
		/// </summary>
		protected virtual void CleanupSP()
		{}
		protected virtual void InitSP()
		{}

		public override void OnGridMouseHover(EventArgs e)
		{
			base.OnGridMouseHover (e);
			// The control's own MouseHover is raised as well, so handlers attached to the grid
			// control get hover events from the grid panels.
			base.OnMouseHover (e);
		}

        private void UnlinkTranslation()
		{
			if (transTable != null) 
			{
				// The unsubscribe must use the same table it subscribed to, so it runs before the
				// field is cleared.
				transTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);                
                transTable = null;
			}
		}
		private void LinkTranslation()
        {
			if (serviceProvider != null) 
			{
				transTable = Zallevia.Common.Translation.TranslationTable.GetTranslationTable(serviceProvider);
				if (transTable != null) 
				{
					transTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
				}
				// The current language is applied at once, even when no translation table was
				// found, in which case the sender is null.
				TransTable_LanguageChanged(transTable, EventArgs.Empty);
			}

			// Selection gets the same table, or null when no provider is set.
			if(Selection != null) Selection.TransTable = transTable;
		}

		private void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			// The row header style and then each column style update their texts.
			rowHeaderColumn.OnLanguageChanged(sender,e);
			foreach (ColumnStyle cs in columnStyles)
				cs.OnLanguageChanged(sender,e);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Zallevia.Common.Translation.TranslationTable TransTable
		{
			get
			{
				return this.transTable;
			}
		}

		[DefaultValue(true)]
		public bool Translate
		{
			get
			{
				return this.translate;
			}
			set
			{
				// Only stored here.
				this.translate = value;
			}
		}

		protected virtual void OnFocusRowEntered(RowEventArgs e)
		{
			if (FocusRowEntered != null)
				FocusRowEntered(this, e);
		}

		protected virtual void OnFocusRowLeaving(RowCancelEventArgs e)
		{
			if (FocusRowLeaving != null)
				FocusRowLeaving(this, e);
		}

		protected virtual void OnFocusColumnEntered(ColumnEventArgs e)
		{
			if (FocusColumnEntered != null)
				FocusColumnEntered(this, e);
		}

		protected virtual void OnFocusColumnLeaving(ColumnCancelEventArgs e)
		{
			if (FocusColumnLeaving != null)
				FocusColumnLeaving(this, e);
		}

		public override void OnGridClick(EventArgs e)
		{
			// Clicks with other buttons skip the base click handling as well.
			if(lastButton == MouseButtons.Left)
			{
				base.OnGridClick (e);
				Position mousePosition = PositionAtPoint(PointToClient(Control.MousePosition));
				// The position under the mouse is mapped to the start of its cell, so a spanned
				// cell matches the position where the button went down.
				Position mousePos = PositionToStartPosition(mousePosition);
				if (!this.MouseDownPosition.IsEmpty() && MouseDownPosition == mousePos)
				{
					SourceGrid2.Cells.ICellVirtual cell = GetCell(MouseDownPosition);
					
					if(cell != null)
					{
						foreach (IBehaviorModel model in cell.Behaviors)
						{
							SourceGrid2.Cells.ICellSortableHeader cellSort = cell as SourceGrid2.Cells.ICellSortableHeader;
							if(cellSort != null)
								if(model.GetType() == typeof(BModelColumnHeader))
								{
									sorting = ((BModelColumnHeader)model).EnableSort;
									sortStatus = cellSort.GetSortStatus(mousePos);
									sortColumn = mousePosition.Column;
								}
						}
					}
				}
			}
		}

		public override void OnGridDoubleClick(EventArgs e)
		{
			if (!MouseDownPosition.IsEmpty())
			{
				SourceGrid2.Cells.ICellVirtual cell = GetCell(MouseDownPosition);
				// Before the base double click, the click timers in the pressed cell's behaviors
				// are stopped.
				if(cell != null) StopClickTimer(cell.Behaviors);
			}

			base.OnGridDoubleClick(e);
		}

		internal static void StopClickTimer(BehaviorModelCollection behaviors)
		{
			// Walks behavior groups recursively; a model that is both kinds is handled as
			// BModelDataCommon only.
			foreach(IBehaviorModel model in behaviors)
			{
				BehaviorModelGroup group = model as BehaviorModelGroup;
				BModelDataCommon dataCommon = model as BModelDataCommon;

				if(dataCommon != null)
				{
					dataCommon.StopClickTimer();
				}
				else if(group != null)
				{
					StopClickTimer(group.SubModels);
				}
			}
		}
		
		public delegate void StartCellEditHandler(SourceGrid2.Cells.ICellVirtual cell, Position position, Object startValue);
		internal void StartCellEdit(SourceGrid2.Cells.ICellVirtual cell, Position position, Object startValue)
		{
			// Starts editing the given cell at that position with the start value.
			cell.StartEdit(position, startValue);
		}

		public override void OnGridMouseDown(MouseEventArgs e)
		{
			// The button is stored before base handling so the click that follows can read it.
			lastButton = e.Button;
			base.OnGridMouseDown (e);
			// The control's own MouseDown is raised too, as for hover and mouse up.
			base.OnMouseDown (e);
		}

		public override void OnGridMouseUp(MouseEventArgs e)
		{
			base.OnGridMouseUp (e);
			base.OnMouseUp (e);
		}

		protected override void OnColumnWidthChanged(ColumnInfoEventArgs e)
		{
			base.OnColumnWidthChanged(e);

			// Only a width change made by a resize behavior that is dragging the header cell,
			// while scaling is active, updates the stored widths.
			if(e.Column.Cells.Length > 0 && e.Column.Cells[0] != null && IsWidthResizing(e.Column.Cells[0].Behaviors) && columnScaleState != ColScaleStates.None)
			{
				UpdateColumnWidths();
				int clientWidth = this.DisplayRectangle.Width;
				int usedWidth = this.GetColumnsWidth();

				// Dragging a column narrower than its minimum lowers the minimum to that width, so
				// later rescaling does not widen it back.
				if(e.Column.Width < columnMinWidths[e.Column.Index])
					columnMinWidths[e.Column.Index] = e.Column.Width;
				UpdateColumnPercentages();
				switch(columnScaleMode)
				{
					// LastColumn refits at once; other modes only record whether the columns are
					// now too wide, too narrow or exact, and ColumnsAutoScale decides later from
					// that.
					case ColScaleModes.LastColumn:
						columnScaleState = ColScaleStates.Fit;
						ColumnsAutoScale();
						break;

					default:
						if(usedWidth > clientWidth)
							columnScaleState = ColScaleStates.Oversize;
						else if(usedWidth < clientWidth)
							columnScaleState = ColScaleStates.Undersize;
						else
							columnScaleState = ColScaleStates.Fit;

						break;
				}				
			}
		}

		private void UpdateColumnWidths()
		{
			// The array is reallocated only when the column count changed, then filled from the
			// actual widths.
			if(columnWidths == null || !(columnWidths.Length == Columns.Count))
				columnWidths = new int[Columns.Count];
			for(int i = 0; i < Columns.Count; i++)
				columnWidths[i] = Columns[i].Width;
		}

		private static bool IsWidthResizing(BehaviorModelCollection behaviors)
		{
			// Searches behavior groups recursively for a Resize that is currently resizing width.
			foreach(IBehaviorModel model in behaviors)
			{
				Resize resize = model as Resize;
				if(resize != null && resize.IsWidthResizing)
					return true;

				BehaviorModelGroup group = model as BehaviorModelGroup;
				if(group != null && IsWidthResizing(group.SubModels))
					return true;
			}
			return false;
		}

		// Editor Service

		[Browsable(true),
		Category("Editor - Help"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DefaultValue(null),
		EditorControl()]
		public Zallevia.EditorSDK.HelpSupport.HelpInfo HelpInfo
		{
			get
			{
				// Created on first read, after which HelpInfoAvail is true.
				if(helpInfo == null)
				{
					helpInfo = new Zallevia.EditorSDK.HelpSupport.HelpInfo(this, DesignMode);
				}
				return helpInfo;
			}
		}
		
		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get
			{
				return this.helpInfo != null;
			}
		}

		private void HiddenFocusPanel_GotFocus(object sender, EventArgs e)
		{
			OnGotFocus(EventArgs.Empty);
		}

		private void HiddenFocusPanel_LostFocus(object sender, EventArgs e)
		{
			OnLostFocus(EventArgs.Empty);
		}

		internal void SetMinWidth(int index, int width)
		{
			// Ignored before EndInit(true) creates the minimums, or for an index past their end.
			if(columnMinWidths != null && index < columnMinWidths.Length)
				columnMinWidths[index] = width;
		}


		private void Columns_ColumnsAdded(object sender, IndexRangeEventArgs e)
		{
			// Before EndInit sets up the arrays there is nothing to keep aligned.
			if(columnMinWidths == null 
				|| columnWidths == null 
				|| columnPercentages == null)
				return;

			ArrayList minWidths = new ArrayList(columnMinWidths);
			ArrayList newCols = new ArrayList();
			//grow arrays
			for(int i = 0; i < e.Count; i++)
				newCols.Add(Columns[e.StartIndex + i].Width);

			minWidths.InsertRange(e.StartIndex, newCols);
			columnMinWidths = (int[])minWidths.ToArray(typeof(int));
			UpdateColumnWidths();
			UpdateColumnPercentages();

			//set the scale parameter to the correct value
			if(columnScaleMode != ColScaleModes.None)
			{
				columnScaleState = ColScaleStates.Fit;
				ColumnsAutoScale();
			}
		}

		private void Columns_ColumnsRemoved(object sender, IndexRangeEventArgs e)
		{
			if(columnMinWidths == null 
				|| columnWidths == null 
				|| columnPercentages == null)
				return;

			ArrayList minWidths = new ArrayList(columnMinWidths);
			// The same index range is dropped from the minimums; widths and percentages are then
			// rebuilt from the remaining columns.
			minWidths.RemoveRange(e.StartIndex, e.Count);
			columnMinWidths = (int[])minWidths.ToArray(typeof(int));

			UpdateColumnWidths();
			UpdateColumnPercentages();

			//set the scale parameter to the correct value
			if(columnScaleMode != ColScaleModes.None)
			{
				columnScaleState = ColScaleStates.Fit;
				ColumnsAutoScale();
			}
		}

    }
}
