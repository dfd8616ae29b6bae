using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using SourceGrid2;
using SourceGrid2.Cells.Controllers;
using SourceGrid2.Cells.Editors;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.Common;
using SourceGrid2.DataModels;
using SourceGrid2.ToolTipModels;
using SourceGrid2.VisualModels;
using SourceGrid2.Win32;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.Common.Utils;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using System.Globalization;
using Selection = Zallevia.EditorSDK.Forms.Grid.Selection;
using PositionTableRowEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTableRowEventArgs;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

/// <summary>
/// Represents the Feature Drive Records
/// </summary>
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	public class DriveRecordsTabPage : CMAXBaseUserControl
	{
		#region Member List

		private CMAXTable grid;
		private int axisIndex = 0;
		private bool positionTableHandlersAttached = false;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Public Events

		public event RowEventHandler GridFocusRowEntered;
		public event ScrollPositionChangedEventHandler GridVScrollPositionChanged;
		public event EventHandler GridShowDetails;
		public event EventHandler RequestUpload;
		public event EventHandler RequestDownload;

		#endregion

		#region Contructors and Destructors

		protected Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.PositionTableParameterManager positionTableParameterManager;

		/// <summary>
		/// DriveRecordsView Constructor
		/// </summary>
		public DriveRecordsTabPage()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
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

		#region Auto-generated Code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grid = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.CMAXTable(this.components);
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.Autosort = false;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.None;
			this.grid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CustomForm;
			this.grid.DistanceBorderBottom = 5;
			this.grid.DistanceBorderRight = 5;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.EnableClearRow = true;
			this.grid.EnableDefaults = false;
			this.grid.GridToolTipActive = true;
			this.grid.HighlightSelColHeader = true;
			this.grid.HighlightSelRowHeader = true;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.PositionTableNumbersOffset = 1;
			this.grid.RowHeaderColumn.Caption = "Number";
			this.grid.RowHeaderColumn.Comparer = null;
			this.grid.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.grid.RowHeaderColumn.HeaderHeight = 40;
			this.grid.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.grid.RowHeaderColumn.HeaderStyle.WordWrap = true;
			this.grid.RowHeaderColumn.Translate = true;
			this.grid.RowHeaderColumn.Width = 40;
			this.grid.SelectedRowIndexVarName = null;
			this.grid.Size = new System.Drawing.Size(512, 408);
			this.grid.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.UserDefined;
			this.grid.SmallImageList = null;
			this.grid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grid.TabIndex = 0;
			this.grid.InsertRow += new System.EventHandler(this.grid_InsertRow);
			this.grid.InsertCopiedRow += new System.EventHandler(this.grid_InsertCopiedRow);
			this.grid.DeleteRow += new System.EventHandler(this.grid_DeleteRow);
			this.grid.SetRowDefault += new System.EventHandler(this.grid_SetRowDefault);
			this.grid.SetParameterDefault += new System.EventHandler(this.grid_SetParameterDefault);
			this.grid.CutRow += new System.EventHandler(this.grid_CutRow);
			this.grid.CopyRow += new System.EventHandler(this.grid_CopyRow);
			this.grid.PasteRow += new System.EventHandler(this.grid_PasteRow);
			this.grid.SetAllDefault += new System.EventHandler(this.grid_SetAllDefault);
			this.grid.DeleteAll += new System.EventHandler(this.grid_DeleteAll);
			this.grid.UploadPage += new System.EventHandler(this.grid_UploadPage);
			this.grid.DownloadPage += new System.EventHandler(this.grid_DownloadPage);
			this.grid.ShowDetails += new System.EventHandler(this.grid_ShowDetails);
			this.grid.ClearRow += new System.EventHandler(this.grid_ClearRow);
			this.grid.FocusRowEntered += grid_FocusRowEntered;
			this.grid.CellValidated += new SourceGrid2.CellEventHandler(this.grid_CellValidated);
			// 
			// DriveRecordsTabPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.grid);
			this.Name = "DriveRecordsTabPage";
			this.Size = new System.Drawing.Size(512, 408);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Delegates
		/// <summary>
		/// Delegate so that base class DriveRecordsTabPage can determine tool tip text from
		/// derived classes.
		/// </summary>
		public delegate string GetToolTipTextDelegate(Variable variable);
		#endregion

		#region Delegate Properties
		/// <summary>
		/// Delegate for use by DriveRecordsTabPage and derived classes to compute variable
		/// tool tip text.
		/// </summary>
		public GetToolTipTextDelegate ToolTipTextDelegate { protected get; set; }
		#endregion

		#region Properties
		[Browsable(false)]
		public int AxisIndex
		{
			get { return axisIndex; }
			set {
				if (positionTableHandlersAttached)
				{
					SetPositionTableHandlers(false);
					CleanupGrid();
				}
				axisIndex = value;
				if (positionTableHandlersAttached)
				{
					positionTableParameterManager = new PositionTableParameterManager(ServiceProvider, AxisIndex);
					SetPositionTableHandlers(true);
				}

				//init grid
				if (ServiceProvider != null)
				{
					SetGridDataSource();
				}

			}
		}

		public System.Drawing.Point GridLocation
		{
			get { return this.grid.Location; }
		}
		
		public Selection GridSelection
		{
			get { return this.grid.Selection; }
		}
		
		public RowInfo.RowInfoCollection GridRows
		{
			get { return this.grid.Rows; }
		}
		
		public int GridHeight
		{
			get { return this.grid.Height; }
		}

		public int GridColHeaderHeight
		{
			get { return this.grid.ColHeaderHeight; }
		}

		public VScrollBar GridVScrollBar
		{
			get { return this.grid.VScrollBar; }
		}

		public RowInfo GridSelectedRow
		{
			get
			{
				if (SelectedRow != -1)
					return this.grid.Rows[SelectedRow];
				return null;
			}
		}
		
		#endregion

		#region Protected Properties
		protected int ColumnsCount
		{
			get { return this.grid.Columns.Count; }
		}
		
		protected int RowsCount
		{
			get { return this.grid.Rows.Count; }
		}
		
		#endregion

		#region Public Properties

		public int SelectedRow
		{
			get
			{
				if (this.grid.Selection.SelectedRows.Length > 0)
					return this.grid.Selection.SelectedRows[0].Index;
				return -1;
			}			
		}

		protected HelpInfo GridHelpInfo
		{
			get { return this.grid.HelpInfo; }
		}

		#endregion

		#region Initialization

		protected override void InitSP()
		{
			base.InitSP();

			// The manager is bound to the axis at this moment; the AxisIndex setter rebuilds it for
			// a later axis.
			positionTableParameterManager = new PositionTableParameterManager(ServiceProvider, AxisIndex);

			//init grid
			SetGridDataSource();

			// caption
			grid.RowHeaderColumn.Caption = Translations.DriveRecordsNumberCaption.ID;

			// Handlers are attached per item for the current AxisIndex; CleanupSP detaches the
			// same set, so AxisIndex must not change between the two without re-subscribing.
			for (int i = 0; i < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); i++)
			{
				Params.CMAX.Axis[AxisIndex].PositionTable[i].Number.ValueChanged += Number_ValueChanged;
				Params.CMAX.Axis[AxisIndex].PositionTable[i].StepCondition.ValueChanged += StepCondition_ValueChanged;

				Params.CMAX.Axis[AxisIndex].PositionTable[i].GetVar().ValueChanged += PositionTableEntry_ValueChanged;
				Params.CMAX.Axis[AxisIndex].PositionTable[i].GetVar().ValidChanged += PositionTableEntry_ValidChanged;
			}
			positionTableHandlersAttached = true;

			this.grid.VScrollPositionChanged += OnGridVScrollPositionChanged;
			this.grid.Columns.ColumnWidthChanged += OnColumnWidthChanged;
			this.grid.SizeChanged += this.OnGridSizeChanged;
			this.grid.CellValidated += this.DataModelCell_Validated;
			this.grid.CellClearing += this.DataModelCell_Clearing;
			this.grid.CellCleared += this.DataModelCell_Cleared;
			this.grid.KeyPress += OnGridKeyPress;
			
			InitNumberColumn();

			// The last grid row is not numbered; the loop stops one short of Rows.Count, matching
			// InitNumberColumn.
			for (int i = 0; i < this.grid.Rows.Count - 1; i++)
			{
				// update line numbers
				UpdateRowNumber(i);
			}

			ServiceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;
		}

		protected override void CleanupSP()
		{
			for (int i = 0; i < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); i++)
			{
				Params.CMAX.Axis[AxisIndex].PositionTable[i].Number.ValueChanged -= Number_ValueChanged;
				Params.CMAX.Axis[AxisIndex].PositionTable[i].StepCondition.ValueChanged -= StepCondition_ValueChanged;

				Params.CMAX.Axis[AxisIndex].PositionTable[i].GetVar().ValueChanged -= PositionTableEntry_ValueChanged;
				Params.CMAX.Axis[AxisIndex].PositionTable[i].GetVar().ValidChanged -= PositionTableEntry_ValidChanged;
			}
			positionTableHandlersAttached = false;
			
			this.grid.VScrollPositionChanged -= OnGridVScrollPositionChanged;
			this.grid.Columns.ColumnWidthChanged -= OnColumnWidthChanged;
			this.grid.SizeChanged -= this.OnGridSizeChanged;
			this.grid.CellValidated -= this.DataModelCell_Validated;
			this.grid.CellClearing -= this.DataModelCell_Clearing;
			this.grid.CellCleared -= this.DataModelCell_Cleared;
			this.grid.KeyPress -= OnGridKeyPress;
			
			ServiceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;
						
			base.CleanupSP();
		}

		private void SetPositionTableHandlers(bool attach)
		{
			for (int i = 0; i < Params.CMAX.Axis[AxisIndex].PositionTable.GetCount(); i++)
			{
				CMAXVarsT.ITypePositionTableItemT item = Params.CMAX.Axis[AxisIndex].PositionTable[i];
				if (attach)
				{
					item.Number.ValueChanged += Number_ValueChanged;
					item.StepCondition.ValueChanged += StepCondition_ValueChanged;
					item.GetVar().ValueChanged += PositionTableEntry_ValueChanged;
					item.GetVar().ValidChanged += PositionTableEntry_ValidChanged;
				}
				else
				{
					item.Number.ValueChanged -= Number_ValueChanged;
					item.StepCondition.ValueChanged -= StepCondition_ValueChanged;
					item.GetVar().ValueChanged -= PositionTableEntry_ValueChanged;
					item.GetVar().ValidChanged -= PositionTableEntry_ValidChanged;
				}
			}
		}

		public void SelectRow(int index)
		{
			this.grid.Selection.Clear();
			// Selection starts at column 1 so the number column is not highlighted.
			this.grid.Selection.AddRange(new SourceGrid2.Range(index, 1, index, this.grid.ColumnsCount - 1));
			this.grid.ShowCell(new Position(index, 0));
		}

		/// <summary>
		/// Selects a row and shows its details.
		/// </summary>
		/// <param name="index">Index of the row to select in the position table. Index describes the position in the grid row
		/// collection, not the position table item number.</param>
		public void SelectAndFocusRow(int index)
		{
			this.grid.SelectAndFocusRow(index);
		}
		#endregion

		#region Update grid contents

		/// <summary>
		/// Translation of TransTable was changed, update controls.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TransTableLanguageChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < this.grid.Rows.Count-1; i++)
			{
				UpdateRowToolTip(i);
			}
		}

		/// <summary>
		/// This function is valid for CMAXTable and CDSXTable, since in both tables
		/// number column is first
		/// </summary>
		/// <remarks>Assumption is made that the Params.CMAX.Axis[AxisIndex].PositionTable[i] are in the same order
		/// as the data grid rows</remarks>
		private void InitNumberColumn()
		{
			for (int i = 0; i < this.grid.Rows.Count - 1; i++)
			{
				// Grid row i+1 shows number i+1, assuming table items are in grid row order.
				this.grid[i + 1, 0].Value = i + 1;
			}
		}

		/// <summary>
		/// Updates the number column on a position table row index change, or number column
		/// value change. 
		/// 
		/// Also sets the background color of the number column, to signal the currently
		/// selected position table item.
		/// </summary>
		/// <remarks>Valid for CMAXTable, CDSXTable, CVHXTable and CPXETable.</remarks>
		private void UpdateRowNumber(int index)
		{
			if (index != -1)
			{
				// update var gui column.
				SourceGrid2.Cells.Real.RowHeader cellNumberColumn = (SourceGrid2.Cells.Real.RowHeader)this.grid[index + 1, 0];
				int itemNumber = Params.CMAX.Axis[AxisIndex].PositionTable[index].Number.Value;
				// add style
				if (Params.CMAX.Axis[AxisIndex].PositionTable[index].StepCondition.Value == CMAXVarsT.StepConditionEnum.No)
				{
					cellNumberColumn.Value = itemNumber;
				}
				else
				{
					// A leading asterisk marks an item with a step condition, e.g. "*7".
					cellNumberColumn.Value = "*" + itemNumber;
				}

				// set item number in red background, if item cannot be selected
				if (CMAXLogic.IsPositionTableItemValid(
					ServiceProvider,
					Params.CMAX.Axis[AxisIndex].PositionTable[index]))
				{
					cellNumberColumn.BackColor = SystemColors.Control;
				}
				else
				{
					// Red marks an item that cannot be selected on the drive.
					cellNumberColumn.BackColor = Color.Red;
				}

				UpdateRowToolTip(index);
			}
		}

		/// <summary>
		/// Updates the width of the last column to sit next to the scroll bar
		/// </summary>
		/// <param name="Column"></param>
		private void UpdateLastColumnWidthChanged(int Column)
		{
			// Resizing the last column itself does not re-fit it, which would otherwise fight the
			// user's drag.
			if (Column != this.grid.ColumnsCount - 1)
			{
				int newWidth;

				// Without a vertical scroll bar the visible client width is the right edge used
				// instead.
				int gridWidthWithoutScrollbar = grid.VScrollBar != null ? grid.VScrollBar.Left : grid.Left + grid.DisplayRectangle.Width;

				newWidth = gridWidthWithoutScrollbar - this.grid.Columns[this.grid.ColumnsCount - 1].Left;

				this.grid.Columns[this.grid.ColumnsCount - 1].Width = newWidth;

				// The last column is kept at least 150 pixels wide even if that requires
				// horizontal scrolling.
				if (this.grid.Columns[this.grid.ColumnsCount - 1].Width < 150)
				{
					this.grid.Columns[this.grid.ColumnsCount - 1].Width = 150;
				}
			}
		}
		#endregion

		#region Context menu

		private void CopyRowToClipboard(int index)
		{
			// The row is staged in TempPositionTableItem so the clipboard carries that item's
			// variable names, which the paste check relies on.
			Params.CMAX.Axis[AxisIndex].TempPositionTableItem.GetVar().GetValueFrom(Params.CMAX.Axis[AxisIndex].PositionTable[index].GetVar());
			DriveRecordsHelper.CopyToClipboard(CMAXLogic.GetPositionTableCopyVariables(ServiceProvider, Params.CMAX.Axis[AxisIndex].TempPositionTableItem));
		}

		private void PastePositionTableEntry(int index)
		{
			CopyPasteVariable[] copyPasteVariable = DriveRecordsHelper.GetFromClipboard();
			if (copyPasteVariable != null
				&& copyPasteVariable.Length > 0
				&& copyPasteVariable[0].VariableName.IndexOf("TempPositionTableItem") > 0)
			{
				foreach (CopyPasteVariable item in copyPasteVariable)
				{
					// Values are written into the temporary item first, then copied as a whole
					// into the target item.
					ServiceProvider.GlobalVariables[item.VariableName].Value = item.VariableValue;
				}
				// The record number is forced to the target position (index 4 gets number 5) so a
				// pasted record never keeps its source number.
				Params.CMAX.Axis[AxisIndex].TempPositionTableItem.Number.Value = index + 1;
				Params.CMAX.Axis[AxisIndex].PositionTable[index].GetVar().GetValueFrom(Params.CMAX.Axis[AxisIndex].TempPositionTableItem.GetVar());
				// Marking the item changed lets the host detect that it differs from the drive's
				// data.
				Params.CMAX.Axis[AxisIndex].PositionTable[index].Changed.Value = true;
			}
		}

		#endregion

		#region  Virtual methods for clean up and initializing grid

		virtual protected void CleanupGrid()
		{ }

		virtual protected void InitializeGrid()
		{ }

		#endregion

		#region Virtual methods for validating cell

		virtual protected void AfterCellValidated(SourceGrid2.Cells.Real.Cell cell)
		{ }

		#endregion

		#region Utilities for derived classes

		#region Methods to set bindings of columns

		/// <summary>
		/// Clear column styles
		/// </summary>
		protected void ClearColumnStyles()
		{
			this.grid.ColumnStyles.Clear();
		}

		/// <summary>
		/// Clear DataSource
		/// </summary>
		protected void ClearGridDataSource()
		{
			this.grid.DataSource = null;
		}
		/// <summary>
		/// Call in InitializeGrid.
		/// </summary>
		protected void SetGridDataSource()
		{
			// Derived classes tear down their column setup before the source changes and rebuild
			// it after.
			CleanupGrid();
			this.grid.DataSource = Params.CMAX.Axis[AxisIndex].PositionTable.GetVar().FullName;
			InitializeGrid();
		}

		protected void RemoveColumnStyle(ColumnStyle item)
		{
			this.grid.ColumnStyles.Remove(item);
		}

		protected void InsertColumnStyle(int index, ColumnStyle item)
		{
			this.grid.ColumnStyles.Insert(index, item);
		}

		protected int AddColumnStyle(ColumnStyle item)
		{
			return this.grid.ColumnStyles.Add(item);
		}
		#endregion

		#region Grid row and column width functions

		protected SourceGrid2.DataModels.IDataModel GetDataModel(int row, int column)
		{
			return this.grid[row, column].DataModel;
		}

		protected void SetDataModel(int row, int column, IDataModel dataModel)
		{
			this.grid[row, column].DataModel = dataModel;
		}

		protected IVisualModel GetVisualModel(int row, int column)
		{
			return this.grid[row, column].VisualModel;
		}

		protected void SetVisualModel(int row, int column, IVisualModel visualModel)
		{
			this.grid[row, column].VisualModel = visualModel;
		}


		protected DataCell GetDataCell(int row, int column)
		{
			return (DataCell)this.grid[row, column];
		}

		protected void InitColumnChanges()
		{
			this.grid.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.None;
		}

		protected void InitColumnAllowResizeWidth()
		{
			this.grid.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.UserDefined;

			//from 1 to 2 (before Row Header col), exclude the ControlTypeUnitColumnStyle and UnitColumnStyle
			//all other column shall be adjustable.
			for (int i = 1; i < this.grid.ColumnsCount - 2; i++)
			{
				if (this.grid.ColumnStyles[i].GetType() != typeof(ControlTypeUnitColumnStyle)
					&& this.grid.ColumnStyles[i].GetType() != typeof(UnitColumnStyle)
					&& this.grid.ColumnStyles[i].GetType() != typeof(PreselectionUnitColumnStyle)
					)
				{
					this.grid.ColumnStyles[i].DataStyle.AllowResizeWidth = true;
					this.grid.ColumnStyles[i].HeaderStyle.AllowResizeWidth = true;
				}
			}
		}
		#endregion

		protected void LockCell(int row, int col, bool locked)
		{
			DataCell dc = (DataCell)this.grid[row, col];
			// A cell is locked only when displayed as enabled; any other case unlocks it.
			if (locked == true && dc.DisplayEnable == true)
				dc.Locked = true;
			else
				dc.Locked = false;
		}

		/// <summary>
		/// Gets the row index for updating the grid row based on a position table item's
		/// variable path.
		/// </summary>
		/// <param name="sender">A Variable within a position table item.</param>
		/// <returns>Row index within the grid for updating.</returns>
		protected static int GetRowIndex(object sender)
		{
			// get the plc item number, and convert it to an int
			string fullPath = ((Variable)sender).FullName;
			string[] pathComponents = fullPath.Split('.');
			// The fifth dot-separated segment of the variable's full name is expected to be "Item"
			// followed by the index, e.g. "...Item3" gives row index 3. A shorter path throws
			// IndexOutOfRangeException and a non-numeric suffix throws FormatException; this
			// method never returns -1.
			string itemNoString = (pathComponents[4]).Replace("Item", "");
			return Convert.ToInt32(itemNoString, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Create DataGrid Column for the "Active" Signal (CheckBox)
		/// </summary>
		/// <returns></returns>
		protected CheckBoxColumnStyle CreateActiveColumnStyle()
		{
			CheckBoxColumnStyle CheckBoxTextColumn = new CheckBoxColumnStyle();
			CheckBoxTextColumn.Caption = "Active";
			CheckBoxTextColumn.DataStyle.BackColor = SystemColors.Info;
			CheckBoxTextColumn.HeaderStyle.ForeColor = SystemColors.HotTrack;
			CheckBoxTextColumn.MappingName = "Active";

			return CheckBoxTextColumn;
		}

		/// <summary>
		/// Create DataGrid Column for the "SetPoint" value in N or mm
		/// </summary>
		/// <returns></returns>
		protected SetpointColumnStyle CreateSetPointColumnStyle()
		{
			SetpointColumnStyle SetpointColumnStyle = new SetpointColumnStyle();
			SetpointColumnStyle.Caption = "SetPoint";
			SetpointColumnStyle.DataStyle.BackColor = SystemColors.Info;
			SetpointColumnStyle.DataStyle.RightBorderVisible = false;
			SetpointColumnStyle.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
			SetpointColumnStyle.DisplayEnableMapping = "DisplayEnable";
			SetpointColumnStyle.HeaderStyle.ForeColor = SystemColors.HotTrack;
			SetpointColumnStyle.HeaderStyle.RightBorderVisible = false;
			SetpointColumnStyle.HeaderStyle.WordWrap = true;
			SetpointColumnStyle.MappingName = "SetPoint.Position";
			SetpointColumnStyle.Width = 75;

			return SetpointColumnStyle;
		}

		/// <summary>
		/// Create DataGrid Column for the unit mm or N for variable value based on settings Position/Force
		/// </summary>
		/// <returns></returns>
		protected ControlTypeUnitColumnStyle CreateSetPointUnitColumnStyle()
		{
			ControlTypeUnitColumnStyle UnitColumnStyle = new ControlTypeUnitColumnStyle();
			UnitColumnStyle.DataStyle.BackColor = SystemColors.Info;
			UnitColumnStyle.HeaderStyle.ForeColor = SystemColors.HotTrack;
			UnitColumnStyle.Caption = "";
			UnitColumnStyle.DisplayEnableMapping = "DisplayEnable";
			UnitColumnStyle.Editable = false;
			UnitColumnStyle.MappingName = "SetPoint.Position";
			UnitColumnStyle.Width = 30;

			return UnitColumnStyle;
		}

		/// <summary>
		/// Create DataGrid Column for the "Comment" value
		/// </summary>
		/// <returns></returns>
		protected TextBoxColumnStyle CreateCommentColumnStyle()
		{
			TextBoxColumnStyle commentColumnStyle = new TextBoxColumnStyle();
			commentColumnStyle.Caption = "Comment";
			commentColumnStyle.DisplayEnableMapping = "DisplayEnable";
			commentColumnStyle.HeaderStyle.WordWrap = true;
			commentColumnStyle.MappingName = "Comment";
			commentColumnStyle.Width = 140;

			return commentColumnStyle;
		}

		/// <summary>
		/// Set tool tips for output variables based on PNU id only
		/// </summary>
		virtual protected void SetPnuToolTips()
		{
			if (this.ToolTipTextDelegate != null)
			{
				// disable tooltips for selected column (first column has number 1 so all other columns start with number 1)
				for (int row = 1; row < RowsCount; row++)
				{
					for (int column = 1; column < ColumnsCount; column++)
					{
						DataCell cell = this.GetDataCell(row, column);
						if (cell != null)
						{
							cell.ToolTipText = this.ToolTipTextDelegate(cell.Variable);
						}
					}
				}
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Redirect selected row event to child classes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void grid_FocusRowEntered(object sender, RowEventArgs e)
		{
			if (this.GridFocusRowEntered != null)
			{
				this.GridFocusRowEntered(this, e);
			}	
		}

		private void StepCondition_ValueChanged(object sender, EventArgs e)
		{
			int index = GetRowIndex(sender);
			if (index != -1)
			{
				UpdateRowNumber(index);
			}
		}

		private void PositionTableEntry_ValidChanged(object sender, EventArgs e)
		{
			int index = GetRowIndex(sender);
			UpdateRowNumber(index);
		}

		private void PositionTableEntry_ValueChanged(object sender, EventArgs e)
		{
			int index = GetRowIndex(sender);
			UpdateRowNumber(index);
		}

		private void Number_ValueChanged(object sender, EventArgs e)
		{
			int index = GetRowIndex(sender);
			if (index != -1)
			{
				UpdateRowNumber(index);
			}
		}

		private void OnColumnWidthChanged(object sender, ColumnInfoEventArgs e)
		{
			this.UpdateLastColumnWidthChanged(e.Column.Index);
		}

		private void OnGridSizeChanged(object sender, EventArgs e)
		{
			this.UpdateLastColumnWidthChanged(1);
		}

		private void DataModelCell_Clearing(object sender, CellEventArgs e)
		{
			// The cell's grid row counts the header row, so grid row 1 maps to position table item 0.
			Zallevia.EditorSDK.Data.Variable v = Params.CMAX.Axis[AxisIndex].PositionTable[((SourceGrid2.Cells.Real.Cell)e.Cell).Row - 1].GetVar();

			// ensure that ValueChanged events does not occur until both cells have been cleared.  If not
			// both cells are cleared, there is a problem validating min and max.
			v.SuspendValueChangedEvents();
		}

		private void DataModelCell_Cleared(object sender, CellEventArgs e)
		{
			SourceGrid2.Cells.Real.Cell cell = (SourceGrid2.Cells.Real.Cell)e.Cell;
			
			Variable displayEnable = Params.CMAX.Axis[AxisIndex].PositionTable[cell.Row - 1].DisplayEnable;
			Variable v = Params.CMAX.Axis[AxisIndex].PositionTable[cell.Row - 1].GetVar();
			
			// test if last column
			if (cell.Column == cell.Grid.ColumnsCount - 1
				// test if multiple selected columns (like mouse click)
				&& cell.Grid.Selection.SelectedColumns.Length > 1 &&
				// test if position table item is active 
				displayEnable.Value.BoolValue == true)
			{
				// Clearing the last column while more than one column is selected, on an active
				// item, deletes the whole position table item rather than leaving it half cleared.
				positionTableParameterManager.DeletePositionTableItem(cell.Row - 1);
			}
			
			// causes validation of all job variables
			v.ResumeValueChangedEvents(true);
		}

		private void DataModelCell_Validated(object sender, CellEventArgs e)
		{
			SourceGrid2.Cells.Real.Cell cell = (SourceGrid2.Cells.Real.Cell)e.Cell;
			// Columns 0 and 1 are skipped; only data columns from index 2 trigger default
			// handling.
			if (cell.Column >= 2)
			{
				// Grid rows are offset by one for the header row, so grid row 5 edits position
				// table item 4.
				CMAXVarsT.ITypePositionTableItemT positionTableItem = Params.CMAX.Axis[AxisIndex].PositionTable[cell.Row - 1];
				DataCell dc = (DataCell)cell;
				string variableName = dc.Variable.Name;

				// translate grid column name to real variable name. CMAXTable has special handling for
				// Position, Force,and ForceRamp
				if (variableName == "Position" || variableName == "Force")
				{
					// Position and Force cells sit one level below the item variable, so the
					// parent's name identifies the setting.
					variableName = dc.Variable.Parent.Name;
				}
				else if (variableName == "ForceRamp")
				{
					// after manual entry of ForceRamp, we change Position/Force setting to Force
					if (!positionTableItem.Initialized.Value)
					{
						positionTableItem.ControlType.Value = CMAXVarsT.ControlTypeEnum.Force;
					}
				}
				positionTableParameterManager.SetDefaultsForRowIfRequired(positionTableItem, variableName);
			}
		}

		private void OnGridVScrollPositionChanged(object sender, ScrollPositionChangedEventArgs e)
		{
			if (this.GridVScrollPositionChanged != null)
			{
				this.GridVScrollPositionChanged(this, e);
			}
		}

		private void grid_CutRow(object sender, EventArgs e)
		{
			CopyRowToClipboard(((PositionTableRowEventArgs)e).Row);
			positionTableParameterManager.ClearPositionTableItem(((PositionTableRowEventArgs)e).Row);
		}

		private void grid_CopyRow(object sender, EventArgs e)
		{
			CopyRowToClipboard(((PositionTableRowEventArgs)e).Row);
		}

		private void grid_PasteRow(object sender, EventArgs e)
		{
			PastePositionTableEntry(((PositionTableRowEventArgs)e).Row);
		}

		private void grid_ClearRow(object sender, EventArgs e)
		{
			positionTableParameterManager.ClearPositionTableItem(((PositionTableRowEventArgs)e).Row);
		}

		private void grid_ShowDetails(object sender, EventArgs e)
		{
			if (this.GridShowDetails != null)
			{
				this.GridShowDetails(this, e);
			}
		}

		private void grid_InsertRow(object sender, EventArgs e)
		{
			positionTableParameterManager.InsertPositionTableItem(((PositionTableRowEventArgs)e).Row);
		}

		private void grid_InsertCopiedRow(object sender, EventArgs e)
		{
			int rowIndex = ((PositionTableRowEventArgs)e).Row;
			
			// The paste only happens when the insert succeeded, so a full table does not overwrite
			// an existing row.
			if (positionTableParameterManager.InsertPositionTableItem(rowIndex))
			{
				PastePositionTableEntry(rowIndex);
			}
		}

		private void grid_DeleteRow(object sender, EventArgs e)
		{
			positionTableParameterManager.DeletePositionTableItem(((PositionTableRowEventArgs)e).Row);
		}

		private void grid_SetRowDefault(object sender, EventArgs e)
		{
			positionTableParameterManager.SetPositionTableItemToDefault(((PositionTableRowEventArgs)e).Row);
		}

		private void grid_SetParameterDefault(object sender, EventArgs e)
		{
			try
			{
				DataCell focusCell = (DataCell)this.grid[this.grid.FocusPosition.Row, this.grid.FocusPosition.Column];
				string varName = focusCell.Variable.Name;

				CMAXVarsT.ControlTypeEnum controlType = Params.CMAX.Axis[AxisIndex].PositionTable[((PositionTableRowEventArgs)e).Row].ControlType.Value;

				// translate grid column name to real variable name. CMAXTable has special handling for
				// Position, Force. CDSXTable just prepends "Set" since there is no variable overridden.
				if (varName == "Position" || varName == "Force")
				{
					varName = focusCell.Variable.Parent.Name;
				}
				if (varName == "Velocity" || varName == "Tolerance")
				{
					switch (controlType)
					{
						default:
							// Velocity and Tolerance exist per control type; any type other than
							// Force maps to the Position variant, e.g. "Velocity" becomes
							// "PositionVelocity".
							varName = "Position" + varName;
							break;

						case CMAXVarsT.ControlTypeEnum.Force:
							varName = "Force" + varName;
							break;
					}
				}
				// Enum.Parse throws ArgumentException for a name with no matching bit position,
				// which the catch below turns into a no-op.
				PositionTableConstants.BitPosition bitPosition = (PositionTableConstants.BitPosition)(Enum.Parse(typeof(PositionTableConstants.BitPosition), varName));

				positionTableParameterManager.SetPositionTableItemToDefault(((PositionTableRowEventArgs)e).Row, bitPosition);
			}
			catch (ArgumentException)
			{
				// ignore if the selected variable isn't supported
			}
		}

		private void grid_SetAllDefault(object sender, EventArgs e)
		{
			int posTabSize = Params.CMAX.Axis[AxisIndex].PositionTable.GetCount();
			for (int i = 0; i < posTabSize; ++i)
			{
				positionTableParameterManager.SetPositionTableItemToDefault(i);
			}
		}

		private void grid_DeleteAll(object sender, EventArgs e)
		{
			// display warning message
			Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MessageBoxCommandEventArgs msgBoxEventArgs = new MessageBoxCommandEventArgs(
				Translations.MessageBoxDeletePositionTableMessage.ID,
				Translations.MessageBoxDeletePositionTableTitle.ID,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);
			// The command fills Result synchronously; only an explicit Yes clears the table.
			ServiceProvider.SendCommand("ShowMessageBoxCommand", msgBoxEventArgs);

			if (msgBoxEventArgs.Result == DialogResult.Yes)
			{
				int posTabSize = Params.CMAX.Axis[AxisIndex].PositionTable.GetCount();
				for (int i = 0; i < posTabSize; ++i)
				{
					positionTableParameterManager.ClearPositionTableItem(i);
				}
			}
		}

		private void grid_UploadPage(object sender, EventArgs e)
		{
			if (this.RequestUpload != null)
			{
				this.RequestUpload(this, e);
			}
		}

		private void grid_DownloadPage(object sender, EventArgs e)
		{
			if (this.RequestDownload != null)
			{
				this.RequestDownload(this, e);
			}
		}

		protected virtual void OnGridKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// This is implemented in DerivedClasses
		}

		private void grid_CellValidated(object sender, CellEventArgs e)
		{
			this.AfterCellValidated((SourceGrid2.Cells.Real.Cell)e.Cell);
		}

		/// <summary>
		/// Sets the tool tip on the drive record number column
		/// </summary>
		/// <param name="index">The index of the row in the grid that is
		/// to have its tooltip updated.</param>
		private void UpdateRowToolTip(int index)
		{
			if (index != -1)
			{
				bool active = Params.CMAX.Axis[AxisIndex].PositionTable[index].DisplayEnable.Value;

				//number column tooltip has to be updated, since the number column is not
				//handled by the ToolTipTextDelegate method of the base class.
				SourceGrid2.Cells.ICell numberCol = this.grid[index + 1, 0];
				if (numberCol != null)
				{
					IntVar number = Params.CMAX.Axis[AxisIndex].PositionTable[index].Number;
					// An invalid record number gets an explanatory tooltip; a valid one gets none.
					numberCol.ToolTipText = number.Valid ? "" : Translations.NotSupportedDriveRecordsExtension.TranslatedMsg;
				}

				// Tool Tips on cells 
				for (int i = 1; i < ColumnsCount; i++)
				{
					DataCell dc = GetDataCell(index + 1, i);
					if (this.ToolTipTextDelegate != null && dc != null)
					{
						// Inactive items show no data cell tooltips.
						dc.ToolTipText = active ? this.ToolTipTextDelegate(dc.Variable) : "";
					}
				}
			}
		}

		#endregion
	}
}
