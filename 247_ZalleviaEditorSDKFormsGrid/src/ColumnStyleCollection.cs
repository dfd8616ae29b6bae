using System; 
using System.Collections;
using System.ComponentModel;

using SourceGrid2;
using SourceGrid2.Cells;

using Zallevia.EditorSDK;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Represents the collection of SourceGrid cells which belongs to a selected column.
	/// </summary>
	[ListBindable(false)]
	public class ColumnStyleCollection : CollectionBase, IEditorService
	{
		SDataGrid grid;

		#region Attributes
		private int columnOffset;
		private IEditorServiceProvider serviceProvider;
		#endregion

		/// <summary>
		/// Initializes a new instance of the ColumnStyleCollection class.
		/// </summary>
		/// <param name="grid">grid</param>
		public ColumnStyleCollection(SDataGrid grid, int columnOffset)
		{
			if (grid == null)
				throw new ArgumentNullException("grid");
			this.grid = grid;
			this.columnOffset = columnOffset;
		}

		/// <summary>
		/// Grid - the grid to which this collection controls
		/// </summary>
		public SDataGrid Grid
		{
			get { return grid; }
		}

		/// <summary>
		/// Add a new ColumnStyle to collection
		/// </summary>
		/// <param name="item">ColumnStyle to be added</param>
		public int Add(ColumnStyle item)
		{
			if (!List.Contains(item) && item.LinkedColumn == null)
				return List.Add(item);
			else
				return List.IndexOf(item);
		}

		/// <summary>
		/// Inserts a new ColumnStyle to collection
		/// </summary>
		/// <param name="index">index, position to insert the ColumnStyle</param>
		/// <param name="item">ColumnStyle to be added</param>
		public void Insert(int index, ColumnStyle item)
		{
			List.Insert(index, item);
		}

		public void Remove(ColumnStyle item)
		{
			List.Remove(item);
		}


		/// <summary>
		/// Add a group of ColumnStyle objects
		/// </summary>
		/// <param name="item">items to be added</param>
		public void AddRange(ColumnStyle[] item)
		{
			foreach (ColumnStyle Cell in item)
			{
				Add(Cell);
			}
		}

		/// <summary>
		/// Gets element in position index
		/// </summary>
		/// <param name="index">the position index</param>
		/// <returns>the element</returns>
		public ColumnStyle this[int index]
		{
			get
			{
				return (ColumnStyle)List[index];
			}
		}
		
		protected override void OnInsertComplete(int index, object value)
		{
			ColumnStyle columnStyle = (ColumnStyle)value;
			
			int colIndex = index + ColumnOffset;
			bool restoreCollAfterwards = false;
			Position focusPos = grid.Selection.FocusPosition;

			if (focusPos.Column >= colIndex)
			{
				focusPos = new Position(focusPos.Row, focusPos.Column + 1);
				restoreCollAfterwards = true;
			}

			ICellVirtual[] lastCells = columnStyle.PopCells();
			if (lastCells != null && lastCells.Length == grid.RowsCount)
			{
				grid.Columns.Insert(colIndex, lastCells);
			}
			else
			{
				SDataGrid.DisposeCells(lastCells);
				grid.Columns.Insert(colIndex);
			}

			columnStyle.SetLinkedColumn(grid.Columns[colIndex]);
			columnStyle.ServiceProvider = this.serviceProvider;
			if (restoreCollAfterwards)
				grid.Selection.SetFocusPosition(focusPos);

			base.OnInsertComplete (index, value);
		}

		protected override void OnRemove(int index, object value)
		{
			if (this.Grid != null && this.Grid.FixedColumns > index + 1)
				throw new SourceGridException("Unable to remove column as index " + index + "; Reason: Grid.FixedColumns == " + this.Grid.FixedColumns);

			base.OnRemove (index, value);
		}

		protected override void OnValidate(object value)
		{
			if (!(value is ColumnStyle))
				throw new SourceGridException("ColumnStyleCollection: Validation error - invalid item type '" + value.GetType() + "'");

			base.OnValidate (value);
		}


		protected override void OnRemoveComplete(int index, object value)
		{
			ColumnStyle columnStyle = (ColumnStyle)value;
			if(columnStyle.LinkedColumn != null)
			{
				columnStyle.PushCells();
				ColumnInfo colInfo = columnStyle.LinkedColumn;
				columnStyle.ResetLinkedColumn();				
				bool restoreCollAfterwards = false;
				Position focusPos = grid.Selection.FocusPosition;
				if(focusPos.Column >= Grid.Columns.Count - 1)
					Grid.Selection.SetFocusPosition(Position.Empty);
				if (focusPos.Column > colInfo.Index)
				{
					focusPos = new Position(focusPos.Row, focusPos.Column - 1);
					restoreCollAfterwards = true;;
				}
				else
				if (focusPos.Column == colInfo.Index)
					restoreCollAfterwards = true;;

				Grid.Columns.Remove(colInfo.Index);				
				if (restoreCollAfterwards)
					Grid.Selection.SetFocusPosition(Grid.GetNearestValidFocusPosition(focusPos));
			}


			base.OnRemoveComplete (index, value);
		}

		protected override void OnClear()
		{
			while (Count > 0)
				RemoveAt(0);
			
			base.OnClear ();
		}
		
		public IEditorServiceProvider ServiceProvider
		{
			get {return serviceProvider;}
			set 
			{
				serviceProvider = value;
				foreach (ColumnStyle style in this)
					style.ServiceProvider = serviceProvider;
			}
		}

		public int ColumnOffset
		{
			get {return columnOffset;}
		}
	}
}
