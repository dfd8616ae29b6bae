// Stand-in for SourceGrid2 (Cells): cells with visual, data and behavior models, written from the callers.
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using SourceGrid2.BehaviorModels;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;

namespace SourceGrid2.Cells
{
    /// <summary>A cell as the grid sees it: models and the value at a position.</summary>
    public interface ICellVirtual
    {
        GridVirtual Grid { get; }
        IVisualModel VisualModel { get; set; }
        IDataModel DataModel { get; set; }
        BehaviorModelCollection Behaviors { get; }
        bool CanReceiveFocus { get; }
        object GetValue(Position position);
        void SetValue(Position position, object value);
        string GetDisplayText(Position position);
        string GetToolTipText(Position position);
        bool IsEditing(Position position);
        bool StartEdit(Position position, object newStartEditValue);
        void EndEdit(bool cancel);
        void Invalidate(Position position);
        void OnClick(PositionEventArgs e);
        void OnDoubleClick(PositionEventArgs e);
        void OnMouseDown(PositionMouseEventArgs e);
        void OnMouseUp(PositionMouseEventArgs e);
        void OnMouseMove(PositionMouseEventArgs e);
        void OnMouseEnter(PositionEventArgs e);
        void OnMouseLeave(PositionEventArgs e);
        void OnKeyDown(PositionKeyEventArgs e);
        void OnKeyPress(PositionKeyPressEventArgs e);
        void OnFocusEntered(PositionEventArgs e);
        void OnFocusLeft(PositionEventArgs e);
        void OnValueChanged(PositionEventArgs e);
        void OnEditStarting(PositionCancelEventArgs e);
        void OnEditEnded(PositionCancelEventArgs e);
        void BindToGrid(GridVirtual grid);
        void UnBindToGrid();
    }

    public class PositionCancelEventArgs : PositionEventArgs
    {
        private bool cancel;
        public PositionCancelEventArgs(Position position, ICellVirtual cell) : base(position, cell) { }
        public bool Cancel { get { return cancel; } set { cancel = value; } }
    }

    /// <summary>A cell that knows its own position (a real cell of a Grid).</summary>
    public interface ICell : ICellVirtual
    {
        int Row { get; }
        int Column { get; }
        Position Position { get; }
        object Value { get; set; }

        /// <summary>The text the cell shows.</summary>
        string DisplayText { get; }

        /// <summary>The tool tip of the cell (null: none).</summary>
        string ToolTipText { get; set; }

        /// <summary>A locked cell is not edited.</summary>
        bool Locked { get; set; }

        /// <summary>Moves the grid's focus to the cell.</summary>
        bool Focus();

        /// <summary>Whether the cell is selected.</summary>
        bool Select { get; set; }
    }

    /// <summary>A header that sorts its column.</summary>
    public interface ICellSortableHeader : ICellVirtual
    {
        SortStatus GetSortStatus(Position position);
        void SetSortMode(Position position, GridSortMode mode);
    }

    /// <summary>A cell drawn as a check box.</summary>
    public interface ICellCheckBox : ICellVirtual
    {
        CheckBoxStatus GetCheckBoxStatus(Position position);
    }

    public struct CheckBoxStatus
    {
        private readonly bool checkEnable;
        private readonly bool? isChecked;
        private readonly string caption;

        public CheckBoxStatus(bool checkEnable, bool? isChecked, string caption)
        {
            this.checkEnable = checkEnable;
            this.isChecked = isChecked;
            this.caption = caption;
        }

        public bool CheckEnable { get { return checkEnable; } }
        public bool? Checked { get { return isChecked; } }
        public string Caption { get { return caption; } }
    }

    /// <summary>Base of cells: forwards events to the behaviors and editing to the data model.</summary>
    public abstract class CellVirtual : ICellVirtual
    {
        private GridVirtual grid;
        private IVisualModel visualModel = SourceGrid2.VisualModels.Common.Default;
        private IDataModel dataModel;
        private readonly BehaviorModelCollection behaviors;
        private string toolTipText;

        protected CellVirtual()
        {
            behaviors = new BehaviorModelCollection(this);
            behaviors.Add(SourceGrid2.BehaviorModels.Common.Default);
        }

        public GridVirtual Grid { get { return grid; } }

        public virtual IVisualModel VisualModel
        {
            get { return visualModel; }
            set { visualModel = value != null ? value : SourceGrid2.VisualModels.Common.Default; }
        }

        public virtual IDataModel DataModel
        {
            get { return dataModel; }
            set { dataModel = value; }
        }

        public BehaviorModelCollection Behaviors { get { return behaviors; } }

        public virtual bool CanReceiveFocus { get { return behaviors.CanReceiveFocus; } }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        public abstract object GetValue(Position position);
        public abstract void SetValue(Position position, object value);

        public virtual string GetDisplayText(Position position)
        {
            object value = GetValue(position);
            if (dataModel != null) return dataModel.ValueToDisplayString(value);
            return value == null ? string.Empty : value.ToString();
        }

        public virtual string GetToolTipText(Position position)
        {
            return toolTipText;
        }

        public virtual void BindToGrid(GridVirtual grid)
        {
            this.grid = grid;
        }

        public virtual void UnBindToGrid()
        {
            grid = null;
        }

        public virtual void Invalidate(Position position)
        {
            if (grid != null) grid.InvalidateCell(position);
        }

        public bool IsEditing(Position position)
        {
            return grid != null && dataModel != null && dataModel.IsEditing && grid.EditPosition == position;
        }

        public virtual bool StartEdit(Position position, object newStartEditValue)
        {
            if (grid == null || dataModel == null || !dataModel.EnableEdit) return false;
            PositionCancelEventArgs e = new PositionCancelEventArgs(position, this);
            OnEditStarting(e);
            if (e.Cancel) return false;
            return dataModel.StartEdit(this, position, newStartEditValue);
        }

        public virtual void EndEdit(bool cancel)
        {
            if (dataModel != null && dataModel.IsEditing) dataModel.EndEdit(cancel);
        }

        #region events (forwarded to the behaviors)

        public virtual void OnClick(PositionEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnClick(e); }
        public virtual void OnDoubleClick(PositionEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnDoubleClick(e); }
        public virtual void OnMouseDown(PositionMouseEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnMouseDown(e); }
        public virtual void OnMouseUp(PositionMouseEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnMouseUp(e); }
        public virtual void OnMouseMove(PositionMouseEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnMouseMove(e); }
        public virtual void OnMouseEnter(PositionEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnMouseEnter(e); }
        public virtual void OnMouseLeave(PositionEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnMouseLeave(e); }
        public virtual void OnKeyDown(PositionKeyEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnKeyDown(e); }
        public virtual void OnKeyPress(PositionKeyPressEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnKeyPress(e); }
        public virtual void OnFocusEntered(PositionEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnFocusEntered(e); }
        public virtual void OnFocusLeft(PositionEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnFocusLeft(e); }
        public virtual void OnValueChanged(PositionEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnValueChanged(e); }
        public virtual void OnEditStarting(PositionCancelEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnEditStarting(e); }
        public virtual void OnEditEnded(PositionCancelEventArgs e) { foreach (IBehaviorModel b in behaviors) b.OnEditEnded(e); }

        #endregion
    }
}

namespace SourceGrid2.Cells.Virtual
{
    /// <summary>A cell whose value comes from elsewhere (one instance can serve many positions).</summary>
    public abstract class CellVirtual : SourceGrid2.Cells.CellVirtual
    {
    }
}

namespace SourceGrid2.Cells.Real
{
    /// <summary>A cell of a Grid holding its own value.</summary>
    public class Cell : SourceGrid2.Cells.Virtual.CellVirtual, ICell
    {
        public string ToolTipText { get; set; }

        public bool Locked { get; set; }

        public bool Select { get; set; }

        /// <summary>The cell's background colour (on a copy of its visual model).</summary>
        public System.Drawing.Color BackColor
        {
            get { return VisualModel.BackColor; }
            set { var model = (IVisualModel)VisualModel.Clone(false); model.BackColor = value; VisualModel = model; }
        }

        /// <summary>The cell's text colour (on a copy of its visual model).</summary>
        public System.Drawing.Color ForeColor
        {
            get { return VisualModel.ForeColor; }
            set { var model = (IVisualModel)VisualModel.Clone(false); model.ForeColor = value; VisualModel = model; }
        }

        private object value;
        private int row = -1, column = -1;

        public Cell() { }

        public Cell(object value) { this.value = value; }

        public Cell(object value, Type type) : this(value)
        {
            DataModel = new DataModelBase(type);
        }

        public Cell(object value, IDataModel dataModel) : this(value)
        {
            DataModel = dataModel;
        }

        public Cell(object value, IDataModel dataModel, IVisualModel visualModel) : this(value, dataModel)
        {
            VisualModel = visualModel;
        }

        public int Row { get { return row; } }
        public int Column { get { return column; } }
        public Position Position { get { return new Position(row, column); } }

        private int columnSpan = 1;

        /// <summary>The number of columns the cell covers (from its own to the right); at least 1.</summary>
        public int ColumnSpan { get { return columnSpan; } set { columnSpan = Math.Max(1, value); Invalidate(); } }

        /// <summary>The top-left corner of the cell in the grid's display coordinates.</summary>
        public Point LocationRelative
        {
            get { return Grid != null ? Grid.PositionToDisplayRect(Position).Location : Point.Empty; }
        }

        public new Grid Grid { get { return base.Grid as Grid; } }

        /// <summary>The number of rows the cell spans (1: its own row).</summary>
        public int RowSpan { get; set; } = 1;


        /// <summary>Moves the grid's focus to the cell.</summary>
        public bool Focus()
        {
            return Grid != null && Grid.Selection.Focus(Position);
        }

        /// <summary>The alignment of the cell's text (that of its visual model).</summary>
        public SourceLibrary.Drawing.ContentAlignment TextAlignment
        {
            get { return VisualModel.TextAlignment; }
            set
            {
                if (VisualModel.IsReadOnly) VisualModel = (IVisualModel)VisualModel.Clone(false);
                VisualModel.TextAlignment = value;
            }
        }

        public virtual object Value
        {
            get { return value; }
            set { SetValue(Position, value); }
        }

        public override object GetValue(Position position)
        {
            return value;
        }

        public override void SetValue(Position position, object value)
        {
            if (object.Equals(this.value, value)) return;
            this.value = value;
            OnValueChanged(new PositionEventArgs(position, this));
            Invalidate();
        }

        public virtual string DisplayText { get { return GetDisplayText(Position); } }

        public virtual void Invalidate()
        {
            Invalidate(Position);
        }

        internal void SetPosition(int row, int column)
        {
            this.row = row;
            this.column = column;
        }
    }

    /// <summary>A column header: text cell that sorts its column when clicked (with a sorting behavior).</summary>
    public class ColumnHeader : Cell, ICellSortableHeader
    {
        private GridSortMode sortMode = GridSortMode.None;
        private bool enableSort = true;
        private IComparer comparer;

        public ColumnHeader() : this(null) { }

        public ColumnHeader(object value) : base(value)
        {
            VisualModel = SourceGrid2.VisualModels.Header.ColumnHeader;
        }

        public ColumnHeader(object value, IVisualModel visualModel, IBehaviorModel behavior) : this(value)
        {
            VisualModel = visualModel;
            if (behavior != null) Behaviors.Add(behavior);
        }

        public bool EnableSort { get { return enableSort; } set { enableSort = value; } }
        public IComparer Comparer { get { return comparer; } set { comparer = value; } }
        public GridSortMode SortMode { get { return sortMode; } }

        public SortStatus GetSortStatus(Position position)
        {
            return new SortStatus(sortMode, enableSort, comparer);
        }

        public void SetSortMode(Position position, GridSortMode mode)
        {
            sortMode = mode;
            Invalidate();
        }
    }

    public class RowHeader : Cell
    {
        public RowHeader() : this(null) { }
        public RowHeader(object value) : base(value)
        {
            VisualModel = SourceGrid2.VisualModels.Header.RowHeader;
        }

        public RowHeader(object value, IVisualModel visualModel, IBehaviorModel behavior) : this(value)
        {
            VisualModel = visualModel;
            if (behavior != null) Behaviors.Add(behavior);
        }
    }

    public class Header : Cell
    {
        public Header() : this(null) { }
        public Header(object value) : base(value)
        {
            VisualModel = SourceGrid2.VisualModels.Header.Default;
        }
    }
}
