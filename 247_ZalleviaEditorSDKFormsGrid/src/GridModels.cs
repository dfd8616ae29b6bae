using System;
using System.Collections;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.BehaviorModels;
using SourceGrid2.Cells;
using SourceGrid2.DataModels;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>Variant type ids (Variant.TypeID) the grid chooses its data models by.</summary>
	public static class TypeIDs
	{
		public const int Bool = VariantBool.InnerTypeID;
		public const int Int = VariantInt.InnerTypeID;
		public const int UInt = VariantUInt.InnerTypeID;
		public const int Long = VariantLong.InnerTypeID;
		public const int Double = VariantDouble.InnerTypeID;
		public const int String = VariantString.InnerTypeID;
	}

	/// <summary>Resize behaviors of data cells.</summary>
	public class BModelResize : Resize
	{
		public static readonly new BModelResize ResizeWidth = new BModelResize(CellResizeMode.Width);
		public static readonly new BModelResize ResizeHeight = new BModelResize(CellResizeMode.Height);
		public static readonly new BModelResize ResizeBoth = new BModelResize(CellResizeMode.Both);

		public BModelResize(CellResizeMode mode)
			: base(mode)
		{
		}
	}

	/// <summary>Row header: takes no focus; a click selects the row (and focuses its first focusable cell).</summary>
	public class BModelRowHeader : BehaviorModelGroup
	{
		public static readonly BModelRowHeader Default = new BModelRowHeader(null);
		public static readonly BModelRowHeader ResizeWidth = new BModelRowHeader(Resize.ResizeWidth);
		public static readonly BModelRowHeader ResizeHeight = new BModelRowHeader(Resize.ResizeHeight);
		public static readonly BModelRowHeader ResizeBoth = new BModelRowHeader(Resize.ResizeBoth);

		public BModelRowHeader(Resize resize)
		{
			if (resize != null) SubModels.Add(resize);
		}

		public override bool CanReceiveFocus
		{
			get { return false; }
		}

		public override void OnClick(PositionEventArgs e)
		{
			base.OnClick(e);
			foreach (IBehaviorModel m in SubModels)
			{
				Resize r = m as Resize;
				if (r != null && r.IsResizing) return;
			}
			GridVirtual grid = e.Grid;
			if (grid == null) return;
			grid.Rows[e.Position.Row].Focus();
			grid.Selection.Add(new Range(e.Position.Row, 0, e.Position.Row, grid.ColumnsCount - 1));
		}
	}

	/// <summary>Cell behavior editing on a single click.</summary>
	public class BModelCommon : BehaviorModelGroup
	{
		public static readonly BModelCommon Default = new BModelCommon();

		public override void OnClick(PositionEventArgs e)
		{
			base.OnClick(e);
			ICellVirtual cell = e.Cell;
			if (cell != null && cell.DataModel != null && cell.DataModel.EnableEdit && !cell.IsEditing(e.Position))
				cell.StartEdit(e.Position, null);
		}
	}

	/// <summary>
	/// Data cell behavior: a double click edits at once; a click on the cell that already had the focus
	/// edits after the double-click time (so a double click doesn't start two edits). StopClickTimer
	/// drops a pending edit.
	/// </summary>
	public class BModelDataCommon : BehaviorModelGroup
	{
		public static readonly BModelDataCommon Default = new BModelDataCommon();

		private readonly Timer clickTimer = new Timer();
		private ICellVirtual pendingCell;
		private Position pendingPosition = Position.Empty;
		private Position focusAtMouseDown = Position.Empty;

		public BModelDataCommon()
		{
			clickTimer.Interval = SystemInformation.DoubleClickTime;
			clickTimer.Tick += ClickTimer_Tick;
		}

		public void StopClickTimer()
		{
			clickTimer.Stop();
			pendingCell = null;
			pendingPosition = Position.Empty;
		}

		public override void OnMouseDown(PositionMouseEventArgs e)
		{
			base.OnMouseDown(e);
			// the grid moves the focus before the behaviors see the mouse: remember where it was
			focusAtMouseDown = e.Grid != null && e.Grid.Selection.Count == 1 ? e.Grid.Selection.FocusPosition : Position.Empty;
		}

		public override void OnClick(PositionEventArgs e)
		{
			base.OnClick(e);
			StopClickTimer();
			ICellVirtual cell = e.Cell;
			if (cell == null || cell.DataModel == null || !cell.DataModel.EnableEdit || cell.IsEditing(e.Position)) return;
			if (focusAtMouseDown != e.Position) return;
			pendingCell = cell;
			pendingPosition = e.Position;
			clickTimer.Start();
		}

		public override void OnDoubleClick(PositionEventArgs e)
		{
			base.OnDoubleClick(e);
			StopClickTimer();
		}

		private void ClickTimer_Tick(object sender, EventArgs e)
		{
			ICellVirtual cell = pendingCell;
			Position position = pendingPosition;
			StopClickTimer();
			if (cell != null && cell.Grid != null && cell.Grid.Selection.FocusPosition == position)
				cell.StartEdit(position, null);
		}
	}

	/// <summary>
	/// Edits a bool or an enumeration value with a drop-down list: the entries of the cell variable's
	/// enumeration (or False/True).
	/// </summary>
	public class DModelComboBox : DModelControlBase
	{
		private ArrayList values = new ArrayList();

		public DModelComboBox(Type valueType)
			: base(valueType)
		{
		}

		public override Control CreateEditorControl()
		{
			Zallevia.EditorSDK.Forms.ComboBox combo = new Zallevia.EditorSDK.Forms.ComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.SelectionChangeCommitted += delegate { EndEdit(false); };
			return combo;
		}

		/// <summary>The combo box that edits the cells of a panel (an editor combo box; derived models filter its items).</summary>
		public virtual Zallevia.EditorSDK.Forms.ComboBox GetEditorComboBox(GridSubPanel panel)
		{
			return (Zallevia.EditorSDK.Forms.ComboBox)GetEditorControl(panel);
		}

		protected override void SetupEditControl(ICellVirtual cell, Position position, object startEditValue)
		{
			System.Windows.Forms.ComboBox combo = GetEditorComboBox(cell.Grid.PanelAtPosition(position));
			combo.Items.Clear();
			values = new ArrayList();
			DataCell dataCell = cell as DataCell;
			ParaEnum entries = dataCell != null && dataCell.Variable != null ? dataCell.Variable.EnumEntries : null;
			object current = cell.GetValue(position);
			if (entries != null)
			{
				foreach (ParaEnumEntry entry in entries)
				{
					combo.Items.Add(entry.Text);
					values.Add(ValueType == typeof(bool) ? (object)(entry.Value != 0) : (object)entry.Value);
				}
			}
			else if (ValueType == typeof(bool))
			{
				combo.Items.Add(bool.FalseString);
				values.Add(false);
				combo.Items.Add(bool.TrueString);
				values.Add(true);
			}
			int index = -1;
			for (int i = 0; i < values.Count; i++)
				if (current != null && Convert.ToString(values[i]) == Convert.ToString(ObjectToValue(current))) index = i;
			combo.SelectedIndex = index;
		}

		public override object GetEditedValue()
		{
			System.Windows.Forms.ComboBox combo = GetEditorComboBox(EditCell.Grid.PanelAtPosition(EditPosition));
			return combo.SelectedIndex >= 0 ? values[combo.SelectedIndex] : null;
		}
	}

	/// <summary>Edits a bit enumeration (flags) with a bit field combo over a copy of the cell's variable.</summary>
	public class DModelBitfieldCombo : DModelControlBase
	{
		private SimpleVar editVar;

		public DModelBitfieldCombo(Type valueType)
			: base(valueType)
		{
		}

		public override Control CreateEditorControl()
		{
			return new LabelBitfieldCombo();
		}

		protected override void SetupEditControl(ICellVirtual cell, Position position, object startEditValue)
		{
			LabelBitfieldCombo combo = (LabelBitfieldCombo)GetEditorControl(cell.Grid.PanelAtPosition(position));
			DataCell dataCell = cell as DataCell;
			SimpleVar source = dataCell != null ? dataCell.Variable as SimpleVar : null;
			editVar = source != null ? (SimpleVar)source.Clone() : new SimpleVar(typeof(int), "Bits");
			object value = cell.GetValue(position);
			if (value != null) editVar.Value = Variant.Factory.Create(editVar.Value, value);
			combo.VarLink = editVar;
		}

		public override object GetEditedValue()
		{
			return editVar != null ? editVar.Value.IntValue : (object)null;
		}
	}
}
