// Stand-in for SourceGrid2 (GridVirtual, Grid, GridSubPanel, Selection): a grid control that lays out rows and
// columns, paints cells through their visual models, scrolls, keeps a selection with a focus cell and passes
// mouse and key events to the cells' behaviors; written from the callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;

namespace SourceGrid2
{
    /// <summary>The drawing surface of a grid; editor controls are placed on it.</summary>
    [ToolboxItem(false)]
    public class GridSubPanel : Control
    {
        private readonly GridVirtual grid;

        public GridSubPanel(GridVirtual grid)
        {
            this.grid = grid;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        public GridVirtual Grid { get { return grid; } }

        /// <summary>Grid coordinates (from the top left of the grid's display) to panel coordinates.</summary>
        public Rectangle RectangleGridToPanel(Rectangle r) { return r; }
        public Point PointGridToPanel(Point p) { return p; }
        public Point PointPanelToGrid(Point p) { return p; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            grid.PaintPanel(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); grid.PanelMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); grid.PanelMouseUp(e); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); grid.PanelMouseMove(e); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); grid.PanelMouseLeave(); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); grid.OnGridClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); grid.OnGridDoubleClick(e); }
        protected override void OnMouseHover(EventArgs e) { base.OnMouseHover(e); grid.OnGridMouseHover(e); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); grid.ScrollRows(e.Delta > 0 ? -3 : 3); }
    }

    /// <summary>Grid whose cells are supplied by GetCell.</summary>
    /// <summary>A control with its own horizontal and vertical scroll bars (the grid is one).</summary>
    public abstract class CustomScrollControl : UserControl
    {
        public abstract HScrollBar HScrollBar { get; }

        public abstract VScrollBar VScrollBar { get; }
    }

    public abstract class GridVirtual : CustomScrollControl
    {
        private readonly RowInfo.RowInfoCollection rows;
        private readonly ColumnInfoCollection columns;
        private readonly GridSubPanel panel;
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly LinkedControlsList linkedControls = new LinkedControlsList();
        private readonly Panel hiddenFocusPanel = new Panel();
        private Selection selection;
        private int fixedRows, fixedColumns;
        private int firstRow, scrollX;
        private bool redraw = true;
        private GridSpecialKeys specialKeys = GridSpecialKeys.Default;
        private ContextMenuStyle contextMenuStyle = ContextMenuStyle.None;
        private bool autoStretchColumns, autoStretchRows;
        private int autoSizeMinWidth = 10, autoSizeMinHeight = 10;
        private bool customSort;
        private Position mouseDownPosition = Position.Empty;
        private Position mouseCellPosition = Position.Empty;
        private ICellVirtual editCell;
        private Position editPosition = Position.Empty;
        private readonly ToolTip toolTip = new ToolTip();

        protected GridVirtual()
        {
            rows = new RowInfo.RowInfoCollection(this);
            columns = new ColumnInfoCollection(this);
            panel = new GridSubPanel(this);
            panel.Dock = DockStyle.Fill;
            vScroll.Dock = DockStyle.Right;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.Visible = hScroll.Visible = false;
            vScroll.Scroll += delegate { int old = firstRow; firstRow = vScroll.Value; panel.Invalidate(); RefreshLinkedControlsBounds(); OnVScrollPositionChanged(new ScrollPositionChangedEventArgs(firstRow, old)); };
            hScroll.Scroll += delegate { scrollX = hScroll.Value; panel.Invalidate(); RefreshLinkedControlsBounds(); };
            hiddenFocusPanel.Size = new Size(0, 0);
            hiddenFocusPanel.TabStop = true;
            Controls.Add(hiddenFocusPanel);
            Controls.Add(panel);
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            selection = CreateSelectionObject();
            BackColor = SystemColors.Window;
        }

        #region properties

        public RowInfo.RowInfoCollection Rows { get { return rows; } }
        public ColumnInfoCollection Columns { get { return columns; } }

        public virtual int RowsCount
        {
            get { return rows.Count; }
            set
            {
                if (value > rows.Count) rows.InsertRange(rows.Count, value - rows.Count);
                else if (value < rows.Count) rows.RemoveRange(value, rows.Count - value);
            }
        }

        public virtual int ColumnsCount
        {
            get { return columns.Count; }
            set
            {
                if (value > columns.Count) columns.InsertRange(columns.Count, value - columns.Count);
                else if (value < columns.Count) columns.RemoveRange(value, columns.Count - value);
            }
        }

        public int FixedRows { get { return fixedRows; } set { fixedRows = value; InvalidateLayout(); } }
        public int FixedColumns { get { return fixedColumns; } set { fixedColumns = value; InvalidateLayout(); } }

        public Selection Selection { get { return selection; } }

        public GridSelectionMode SelectionMode
        {
            get { return selection.SelectionMode; }
            set { selection.SelectionMode = value; }
        }

        /// <summary>With Redraw off the grid doesn't paint; setting it on repaints.</summary>
        public bool Redraw
        {
            get { return redraw; }
            set { redraw = value; if (value) InvalidateLayout(); }
        }

        public GridSpecialKeys SpecialKeys { get { return specialKeys; } set { specialKeys = value; } }
        public ContextMenuStyle ContextMenuStyle { get { return contextMenuStyle; } set { contextMenuStyle = value; } }
        public bool AutoStretchColumnsToFitWidth { get { return autoStretchColumns; } set { autoStretchColumns = value; InvalidateLayout(); } }
        public bool AutoStretchRowsToFitHeight { get { return autoStretchRows; } set { autoStretchRows = value; InvalidateLayout(); } }
        public int AutoSizeMinWidth { get { return autoSizeMinWidth; } set { autoSizeMinWidth = value; } }
        public int AutoSizeMinHeight { get { return autoSizeMinHeight; } set { autoSizeMinHeight = value; } }
        public bool CustomSort { get { return customSort; } set { customSort = value; } }

        public override VScrollBar VScrollBar { get { return vScroll; } }

        /// <summary>The first visible scrollable row changed.</summary>
        public event ScrollPositionChangedEventHandler VScrollPositionChanged;

        protected virtual void OnVScrollPositionChanged(ScrollPositionChangedEventArgs e)
        {
            if (VScrollPositionChanged != null) VScrollPositionChanged(this, e);
        }
        public override HScrollBar HScrollBar { get { return hScroll; } }
        public GridSubPanel ScrollablePanel { get { return panel; } }

        /// <summary>Controls shown over cells (control -> position), kept on their cells when scrolling.</summary>
        public LinkedControlsList LinkedControls { get { return linkedControls; } }

        /// <summary>A control without size that takes the keyboard focus for the grid.</summary>
        public Panel HiddenFocusPanel { get { return hiddenFocusPanel; } }

        public Position MouseDownPosition { get { return mouseDownPosition; } }
        public Position MouseCellPosition { get { return mouseCellPosition; } }

        /// <summary>The cell under the mouse (null when none).</summary>
        public ICellVirtual MouseCell { get { return GetCell(mouseCellPosition); } }

        /// <summary>Shows the cells' tool tip texts while the mouse moves over them.</summary>
        public bool GridToolTipActive { get { return toolTip.Active; } set { toolTip.Active = value; } }

        /// <summary>With multi selection, Ctrl+click on a selected cell takes it out of the selection again.</summary>
        public bool ExtendedCtrlKeySelection { get; set; }

        /// <summary>Moves the focus to a real cell (keeping the selection) and scrolls it into view.</summary>
        public void SetFocusCell(ICell cell)
        {
            if (cell == null) return;
            Position position = new Position(cell.Row, cell.Column);
            if (selection.Focus(position, false))
                ShowCell(position);
        }

        public Position EditPosition { get { return editPosition; } }
        public ICellVirtual EditCell { get { return editCell; } }

        public int FirstVisibleScrollableRow { get { return firstRow; } }

        #endregion

        public abstract ICellVirtual GetCell(int row, int column);

        public ICellVirtual GetCell(Position position)
        {
            if (position.IsEmpty() || position.Row >= rows.Count || position.Column >= columns.Count) return null;
            return GetCell(position.Row, position.Column);
        }

        public GridSubPanel PanelAtPosition(Position position) { return panel; }

        /// <summary>Start of the cell covering a position (cells span one position here).</summary>
        public Position PositionToStartPosition(Position position) { return position; }

        public virtual void SetCell(int row, int column, ICellVirtual cell)
        {
            throw new NotSupportedException("The cells of a virtual grid come from GetCell");
        }

        public ICellVirtual[] GetCellsAtColumn(int column)
        {
            ICellVirtual[] result = new ICellVirtual[RowsCount];
            for (int r = 0; r < RowsCount; r++) result[r] = GetCell(r, column);
            return result;
        }

        public ICellVirtual[] GetCellsAtRow(int row)
        {
            ICellVirtual[] result = new ICellVirtual[ColumnsCount];
            for (int c = 0; c < ColumnsCount; c++) result[c] = GetCell(row, c);
            return result;
        }

        /// <summary>Sets the numbers of rows and columns.</summary>
        public void Redim(int rowsCount, int columnsCount)
        {
            RowsCount = rowsCount;
            ColumnsCount = columnsCount;
        }

        /// <summary>Repaints all cells.</summary>
        public void InvalidateCells()
        {
            panel.Invalidate();
        }

        protected virtual Selection CreateSelectionObject() { return new Selection(this); }

        internal void SetEditCell(ICellVirtual cell, Position position)
        {
            editCell = cell;
            editPosition = position;
        }

        #region layout

        internal void RowsInserted(int index, int count) { OnRowsInserted(index, count); OnRowsChanged(); }
        internal void RowsRemoved(int index, int count)
        {
            OnRowsRemoved(index, count);
            if (!selection.FocusPosition.IsEmpty() && selection.FocusPosition.Row >= rows.Count) selection.Focus(Position.Empty);
            OnRowsChanged();
        }
        internal void ColumnsInserted(int index, int count) { OnColumnsInserted(index, count); OnColumnsChanged(); }
        internal void ColumnsRemoved(int index, int count)
        {
            OnColumnsRemoved(index, count);
            if (!selection.FocusPosition.IsEmpty() && selection.FocusPosition.Column >= columns.Count) selection.Focus(Position.Empty);
            OnColumnsChanged();
        }

        protected virtual void OnRowsInserted(int index, int count) { }
        protected virtual void OnRowsRemoved(int index, int count) { }
        protected virtual void OnColumnsInserted(int index, int count) { }
        protected virtual void OnColumnsRemoved(int index, int count) { }

        protected virtual void OnRowsChanged() { InvalidateLayout(); }
        protected virtual void OnColumnsChanged() { InvalidateLayout(); }

        internal void ColumnWidthChanged(ColumnInfo column)
        {
            OnColumnWidthChanged(new ColumnInfoEventArgs(column));
            InvalidateLayout();
        }

        internal void RowHeightChanged(RowInfo row)
        {
            OnRowHeightChanged(new RowInfoEventArgs(row));
            InvalidateLayout();
        }

        protected virtual void OnColumnWidthChanged(ColumnInfoEventArgs e) { columns.OnColumnWidthChanged(e); }
        protected virtual void OnRowHeightChanged(RowInfoEventArgs e) { }

        private void InvalidateLayout()
        {
            if (!redraw) return;
            RecalcVScrollBar();
            RecalcHScrollBar();
            RefreshLinkedControlsBounds();
            panel.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (autoStretchColumns) StretchColumnsToFitWidth();
            if (autoStretchRows) StretchRowsToFitHeight();
            InvalidateLayout();
        }

        /// <summary>Widens the scrollable columns so that all columns fill the display width.</summary>
        public void StretchColumnsToFitWidth()
        {
            int free = panel.ClientSize.Width - columns.Width;
            int n = columns.Count - fixedColumns;
            if (free <= 0 || n <= 0) return;
            for (int i = fixedColumns; i < columns.Count; i++)
                columns[i].Width += free / n + (i - fixedColumns < free % n ? 1 : 0);
        }

        public void StretchRowsToFitHeight()
        {
            int free = panel.ClientSize.Height - rows.Height;
            int n = rows.Count - fixedRows;
            if (free <= 0 || n <= 0) return;
            for (int i = fixedRows; i < rows.Count; i++)
                rows[i].Height += free / n + (i - fixedRows < free % n ? 1 : 0);
        }

        /// <summary>Sizes each column to its widest cell (at least AutoSizeMinWidth).</summary>
        public virtual void AutoSizeColumn(int column)
        {
            using (Graphics g = CreateGraphics())
            {
                float width = autoSizeMinWidth;
                for (int r = 0; r < rows.Count; r++)
                {
                    ICellVirtual cell = GetCell(r, column);
                    if (cell == null) continue;
                    SizeF size = cell.VisualModel.Measure(g, cell, new Position(r, column), new SizeF(float.MaxValue, float.MaxValue));
                    width = Math.Max(width, size.Width);
                }
                columns[column].Width = (int)Math.Ceiling(width);
            }
        }

        public virtual void AutoSize()
        {
            for (int c = 0; c < columns.Count; c++) AutoSizeColumn(c);
        }

        protected virtual void RecalcVScrollBar()
        {
            int scrollableRows = rows.Count - fixedRows;
            int visibleHeight = panel.ClientSize.Height - rows.GetTop(fixedRows);
            int scrollHeight = rows.Height - rows.GetTop(fixedRows);
            bool needed = scrollableRows > 0 && scrollHeight > visibleHeight && visibleHeight > 0;
            vScroll.Visible = needed;
            if (!needed) { firstRow = 0; return; }
            vScroll.Minimum = 0;
            vScroll.Maximum = Math.Max(0, scrollableRows - 1);
            vScroll.LargeChange = Math.Max(1, visibleHeight / Math.Max(1, rows[fixedRows].Height));
            vScroll.SmallChange = 1;
            if (firstRow > vScroll.Maximum) firstRow = vScroll.Maximum;
            vScroll.Value = firstRow;
        }

        protected virtual void RecalcHScrollBar()
        {
            int visibleWidth = panel.ClientSize.Width - columns.GetLeft(fixedColumns);
            int scrollWidth = columns.Width - columns.GetLeft(fixedColumns);
            bool needed = scrollWidth > visibleWidth && visibleWidth > 0;
            hScroll.Visible = needed;
            if (!needed) { scrollX = 0; return; }
            hScroll.Minimum = 0;
            hScroll.Maximum = scrollWidth;
            hScroll.LargeChange = Math.Max(1, visibleWidth);
            hScroll.SmallChange = 10;
            if (scrollX > scrollWidth - visibleWidth) scrollX = Math.Max(0, scrollWidth - visibleWidth);
            hScroll.Value = scrollX;
        }

        /// <summary>Moves the linked controls onto their cells (after scrolling or resizing).</summary>
        public virtual void RefreshLinkedControlsBounds()
        {
            foreach (DictionaryEntry entry in linkedControls)
            {
                Control c = (Control)entry.Key;
                Position p = (Position)entry.Value;
                Rectangle r = PositionToDisplayRect(p);
                c.Bounds = r;
                c.Visible = r.Width > 0 && r.Height > 0;
            }
        }

        internal void ScrollRows(int delta)
        {
            if (!vScroll.Visible) return;
            int v = Math.Max(vScroll.Minimum, Math.Min(vScroll.Maximum, firstRow + delta));
            if (v == firstRow) return;
            int old = firstRow;
            firstRow = v;
            vScroll.Value = v;
            panel.Invalidate();
            OnVScrollPositionChanged(new ScrollPositionChangedEventArgs(firstRow, old));
            RefreshLinkedControlsBounds();
        }

        /// <summary>Scrolls so that a cell is visible.</summary>
        public void ShowCell(Position position)
        {
            if (position.IsEmpty() || position.Row < fixedRows || !vScroll.Visible) return;
            int scrollRow = position.Row - fixedRows;
            if (scrollRow < firstRow) ScrollRows(scrollRow - firstRow);
            else
            {
                Rectangle r = PositionToDisplayRect(position);
                while (r.Bottom > panel.ClientSize.Height && firstRow < vScroll.Maximum)
                {
                    ScrollRows(1);
                    r = PositionToDisplayRect(position);
                }
            }
        }

        #endregion

        #region coordinates

        private int RowTop(int row)
        {
            if (row < fixedRows) return rows.GetTop(row);
            int top = rows.GetTop(fixedRows);
            for (int i = fixedRows + firstRow; i < row; i++) top += rows[i].Height;
            if (row < fixedRows + firstRow) return -1;
            return top;
        }

        private int ColumnLeft(int column)
        {
            if (column < fixedColumns) return columns.GetLeft(column);
            return columns.GetLeft(column) - scrollX;
        }

        /// <summary>Rectangle of a cell in display coordinates (empty when scrolled out of view).</summary>
        public Rectangle PositionToDisplayRect(Position position)
        {
            if (position.IsEmpty() || position.Row >= rows.Count || position.Column >= columns.Count) return Rectangle.Empty;
            int top = RowTop(position.Row);
            if (top < 0) return Rectangle.Empty;
            int width = columns[position.Column].Width;
            SourceGrid2.Cells.Real.Cell spanning = GetCell(position) as SourceGrid2.Cells.Real.Cell;
            if (spanning != null)
                for (int c = position.Column + 1; c < position.Column + spanning.ColumnSpan && c < columns.Count; c++) width += columns[c].Width;
            return new Rectangle(ColumnLeft(position.Column), top, width, rows[position.Row].Height);
        }

        public Rectangle RangeToDisplayRect(Range range)
        {
            if (range.IsEmpty()) return Rectangle.Empty;
            Rectangle a = PositionToDisplayRect(range.Start);
            Rectangle b = PositionToDisplayRect(range.End);
            if (a.IsEmpty) return b;
            if (b.IsEmpty) return a;
            return Rectangle.Union(a, b);
        }

        /// <summary>Cell at a point of the display, Position.Empty if none.</summary>
        public Position PositionAtPoint(Point p)
        {
            int row = -1;
            for (int r = 0; r < rows.Count; r++)
            {
                if (r >= fixedRows && r < fixedRows + firstRow) continue;
                int top = RowTop(r);
                if (p.Y >= top && p.Y < top + rows[r].Height) { row = r; break; }
            }
            int column = -1;
            for (int c = 0; c < columns.Count; c++)
            {
                int left = ColumnLeft(c);
                if (p.X >= left && p.X < left + columns[c].Width) { column = c; break; }
            }
            return row < 0 || column < 0 ? Position.Empty : new Position(row, column);
        }

        public void InvalidateCell(Position position)
        {
            Rectangle r = PositionToDisplayRect(position);
            if (!r.IsEmpty) panel.Invalidate(r);
        }

        public void InvalidateRange(Range range)
        {
            Rectangle r = RangeToDisplayRect(range);
            if (!r.IsEmpty) panel.Invalidate(r);
        }

        #endregion

        #region painting

        internal void PaintPanel(GridSubPanel p, PaintEventArgs e)
        {
            if (!redraw) return;
            using (SolidBrush back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, e.ClipRectangle);
            Range visible = new Range(0, 0, rows.Count - 1, columns.Count - 1);
            for (int r = 0; r < rows.Count; r++)
            {
                if (r >= fixedRows && r < fixedRows + firstRow) continue;
                for (int c = 0; c < columns.Count; c++)
                {
                    Position pos = new Position(r, c);
                    Rectangle rect = PositionToDisplayRect(pos);
                    if (rect.Width <= 0 || rect.Height <= 0 || !rect.IntersectsWith(e.ClipRectangle)) continue;
                    ICellVirtual cell = GetCell(r, c);
                    if (cell == null) continue;
                    cell.VisualModel.DrawCell(cell, pos, e, rect);
                }
            }
            if (rows.Count > 0 && columns.Count > 0)
                selection.DrawSelectionMask(p, e, visible);
        }

        #endregion

        #region mouse and keys

        internal void PanelMouseDown(MouseEventArgs e)
        {
            Focus();
            Position pos = PositionAtPoint(e.Location);
            mouseDownPosition = pos;
            ICellVirtual cell = GetCell(pos);
            if (cell != null && e.Button == MouseButtons.Left)
            {
                if (cell.Behaviors.CanReceiveFocus)
                {
                    bool extend = (ModifierKeys & Keys.Shift) == Keys.Shift && selection.EnableMultiSelection;
                    bool add = (ModifierKeys & Keys.Control) == Keys.Control && selection.EnableMultiSelection;
                    if (add && ExtendedCtrlKeySelection && selection.Contains(pos))
                    {
                        ArrayList selected = new ArrayList();
                        foreach (Range r in selection) if (r.Contains(pos)) selected.Add(r);
                        foreach (Range r in selected) selection.Remove(r);
                    }
                    else
                    {
                        selection.Focus(pos, !(extend || add));
                        if (extend) selection.Add(new Range(selection.FocusPosition, pos));
                    }
                }
            }
            OnGridMouseDown(e);
            if (cell != null) cell.OnMouseDown(new PositionMouseEventArgs(pos, cell, e));
        }

        internal void PanelMouseUp(MouseEventArgs e)
        {
            ICellVirtual cell = GetCell(mouseDownPosition);
            if (cell != null) cell.OnMouseUp(new PositionMouseEventArgs(mouseDownPosition, cell, e));
            OnGridMouseUp(e);
        }

        internal void PanelMouseMove(MouseEventArgs e)
        {
            Position pos = PositionAtPoint(e.Location);
            if (e.Button != MouseButtons.None && !mouseDownPosition.IsEmpty())
            {
                ICellVirtual down = GetCell(mouseDownPosition);
                if (down != null) down.OnMouseMove(new PositionMouseEventArgs(mouseDownPosition, down, e));
                return;
            }
            if (pos != mouseCellPosition)
            {
                ICellVirtual old = GetCell(mouseCellPosition);
                if (old != null) old.OnMouseLeave(new PositionEventArgs(mouseCellPosition, old));
                mouseCellPosition = pos;
                ICellVirtual cell = GetCell(pos);
                if (cell != null)
                {
                    cell.OnMouseEnter(new PositionEventArgs(pos, cell));
                    string tip = cell.GetToolTipText(pos);
                    toolTip.SetToolTip(panel, tip ?? string.Empty);
                }
                else
                    toolTip.SetToolTip(panel, string.Empty);
            }
            OnGridMouseMove(e);
        }

        internal void PanelMouseLeave()
        {
            ICellVirtual old = GetCell(mouseCellPosition);
            if (old != null) old.OnMouseLeave(new PositionEventArgs(mouseCellPosition, old));
            mouseCellPosition = Position.Empty;
        }

        public virtual void OnGridClick(EventArgs e)
        {
            ICellVirtual cell = GetCell(mouseDownPosition);
            if (cell == null) return;
            cell.OnClick(new PositionEventArgs(mouseDownPosition, cell));
            if (cell.DataModel != null && (cell.DataModel.EditableMode & EditableMode.SingleClick) != 0)
                cell.StartEdit(mouseDownPosition, null);
        }

        public virtual void OnGridDoubleClick(EventArgs e)
        {
            ICellVirtual cell = GetCell(mouseDownPosition);
            if (cell == null) return;
            cell.OnDoubleClick(new PositionEventArgs(mouseDownPosition, cell));
            if (cell.DataModel != null && (cell.DataModel.EditableMode & EditableMode.DoubleClick) != 0)
                cell.StartEdit(mouseDownPosition, null);
        }

        public virtual void OnGridMouseDown(MouseEventArgs e) { }
        public virtual void OnGridMouseUp(MouseEventArgs e) { }
        public virtual void OnGridMouseMove(MouseEventArgs e) { }
        public virtual void OnGridMouseHover(EventArgs e) { }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            if (k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right) return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Position focus = selection.FocusPosition;
            ICellVirtual cell = GetCell(focus);
            if (cell != null)
            {
                cell.OnKeyDown(new PositionKeyEventArgs(focus, cell, e));
                if (e.Handled) return;
                if (e.KeyCode == Keys.F2 && cell.DataModel != null && (cell.DataModel.EditableMode & EditableMode.F2Key) != 0)
                {
                    cell.StartEdit(focus, null);
                    e.Handled = true;
                    return;
                }
            }
            ProcessSpecialGridKey(e);
        }

        /// <summary>Moves the focus for arrow, Tab and Enter keys (as SpecialKeys allow).</summary>
        protected virtual void ProcessSpecialGridKey(KeyEventArgs e)
        {
            Position focus = selection.FocusPosition;
            if (focus.IsEmpty()) return;
            int dr = 0, dc = 0;
            switch (e.KeyCode)
            {
                case Keys.Up: if ((specialKeys & GridSpecialKeys.Arrows) == 0) return; dr = -1; break;
                case Keys.Down: if ((specialKeys & GridSpecialKeys.Arrows) == 0) return; dr = 1; break;
                case Keys.Left: if ((specialKeys & GridSpecialKeys.Arrows) == 0) return; dc = -1; break;
                case Keys.Right: if ((specialKeys & GridSpecialKeys.Arrows) == 0) return; dc = 1; break;
                case Keys.Tab: if ((specialKeys & GridSpecialKeys.Tab) == 0) return; dc = e.Shift ? -1 : 1; break;
                case Keys.Enter: if ((specialKeys & GridSpecialKeys.Enter) == 0) return; dr = 1; break;
                default: return;
            }
            Position next = new Position(Math.Max(fixedRows, Math.Min(rows.Count - 1, focus.Row + dr)),
                Math.Max(fixedColumns, Math.Min(columns.Count - 1, focus.Column + dc)));
            ICellVirtual nextCell = GetCell(next);
            if (nextCell != null && nextCell.Behaviors.CanReceiveFocus)
            {
                selection.Focus(next);
                ShowCell(next);
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            Position focus = selection.FocusPosition;
            ICellVirtual cell = GetCell(focus);
            if (cell == null) return;
            cell.OnKeyPress(new PositionKeyPressEventArgs(focus, cell, e));
            if (!e.Handled && !char.IsControl(e.KeyChar) && cell.DataModel != null
                && (cell.DataModel.EditableMode & EditableMode.AnyKey) != 0)
            {
                cell.StartEdit(focus, e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>Sorts the scrollable rows by the values of a column (only in grids with real cells).</summary>
        public void SortRangeRows(int column, bool ascending, IComparer comparer)
        {
            SortRangeRows(new Range(FixedRows, 0, RowsCount - 1, ColumnsCount - 1), column, ascending, comparer);
        }

        /// <summary>Sorts the rows of a range by the values of a column (only in grids with real cells).</summary>
        public virtual void SortRangeRows(Range range, int column, bool ascending, IComparer comparer)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Grid of real cells (each position holds its own Cell).</summary>
    public class Grid : GridVirtual
    {
        private readonly ArrayList cells = new ArrayList(); // rows of Cell[]

        /// <summary>The cell that has the focus (null if none).</summary>
        public ICellVirtual FocusCell
        {
            get
            {
                Position p = Selection.FocusPosition;
                return p.IsEmpty() || p.Row >= RowsCount || p.Column >= ColumnsCount ? null : GetCell(p.Row, p.Column);
            }
        }

        public Grid()
        {
        }

        public ICell this[int row, int column]
        {
            get { return (ICell)GetCell(row, column); }
            set { SetCell(row, column, value); }
        }

        /// <summary>The cell under the mouse (null when none).</summary>
        public new ICell MouseCell { get { return (ICell)base.MouseCell; } }

        public override ICellVirtual GetCell(int row, int column)
        {
            if (row < 0 || column < 0 || row >= cells.Count) return null;
            Cell[] r = (Cell[])cells[row];
            return column < r.Length ? r[column] : null;
        }

        public override void SetCell(int row, int column, ICellVirtual cell)
        {
            if (row < 0 || row >= RowsCount || column < 0 || column >= ColumnsCount)
                throw new ArgumentOutOfRangeException("row/column", "No cell " + row + ";" + column + " in the grid");
            Cell[] r = (Cell[])cells[row];
            Cell old = r[column];
            if (old != null)
            {
                old.UnBindToGrid();
                old.SetPosition(-1, -1);
            }
            Cell c = (Cell)cell;
            r[column] = c;
            if (c != null)
            {
                c.SetPosition(row, column);
                c.BindToGrid(this);
            }
            InvalidateCell(new Position(row, column));
        }

        public void SetCell(Position position, ICellVirtual cell)
        {
            SetCell(position.Row, position.Column, cell);
        }

        protected override void OnRowsInserted(int index, int count)
        {
            for (int i = 0; i < count; i++) cells.Insert(index + i, new Cell[ColumnsCount]);
            Renumber();
        }

        protected override void OnRowsRemoved(int index, int count)
        {
            for (int i = 0; i < count; i++)
                foreach (Cell c in (Cell[])cells[index + i]) if (c != null) c.UnBindToGrid();
            cells.RemoveRange(index, count);
            Renumber();
        }

        protected override void OnColumnsInserted(int index, int count)
        {
            for (int r = 0; r < cells.Count; r++)
            {
                ArrayList row = new ArrayList((Cell[])cells[r]);
                row.InsertRange(index, new Cell[count]);
                cells[r] = (Cell[])row.ToArray(typeof(Cell));
            }
            Renumber();
        }

        protected override void OnColumnsRemoved(int index, int count)
        {
            for (int r = 0; r < cells.Count; r++)
            {
                ArrayList row = new ArrayList((Cell[])cells[r]);
                for (int i = 0; i < count; i++) if (row[index + i] != null) ((Cell)row[index + i]).UnBindToGrid();
                row.RemoveRange(index, count);
                cells[r] = (Cell[])row.ToArray(typeof(Cell));
            }
            Renumber();
        }

        /// <summary>Tells each cell its position again.</summary>
        private void Renumber()
        {
            for (int r = 0; r < cells.Count; r++)
            {
                Cell[] row = (Cell[])cells[r];
                for (int c = 0; c < row.Length; c++) if (row[c] != null) row[c].SetPosition(r, c);
            }
        }

        public override void SortRangeRows(Range range, int column, bool ascending, IComparer comparer)
        {
            int first = Math.Max(0, range.Start.Row);
            int count = Math.Min(RowsCount - 1, range.End.Row) - first + 1;
            if (count < 2) return;
            ArrayList list = cells.GetRange(first, count);
            IComparer cmp = comparer != null ? comparer : Comparer.Default;
            list.Sort(new RowComparer(column, cmp, ascending));
            for (int i = 0; i < list.Count; i++) cells[first + i] = list[i];
            Renumber();
            Invalidate(true);
        }

        private class RowComparer : IComparer
        {
            private readonly int column;
            private readonly IComparer comparer;
            private readonly bool ascending;

            public RowComparer(int column, IComparer comparer, bool ascending)
            {
                this.column = column;
                this.comparer = comparer;
                this.ascending = ascending;
            }

            public int Compare(object x, object y)
            {
                Cell a = ((Cell[])x)[column], b = ((Cell[])y)[column];
                object va = a != null ? a.Value : null, vb = b != null ? b.Value : null;
                int result;
                if (va == null) result = vb == null ? 0 : -1;
                else if (vb == null) result = 1;
                else
                {
                    try { result = comparer.Compare(va, vb); }
                    catch (ArgumentException) { result = string.Compare(va.ToString(), vb.ToString(), StringComparison.CurrentCulture); }
                }
                return ascending ? result : -result;
            }
        }
    }

    public enum SelectionBorderMode { None, FocusCell, FocusRange, All }

    [Flags]
    public enum SelectionMaskStyle { Default = 0, AllRanges = 1 }

    /// <summary>Selected ranges of a grid and its focus cell.</summary>
    public class Selection : IEnumerable
    {
        private readonly GridVirtual grid;
        private readonly ArrayList ranges = new ArrayList();
        private Position m_FocusPosition = Position.Empty;
        private GridSelectionMode selectionMode = GridSelectionMode.Cell;
        private bool enableMultiSelection = true;
        private Color backColor = Color.FromArgb(60, SystemColors.Highlight);
        private Color focusBackColor = Color.Transparent;
        private RectangleBorder border = new RectangleBorder(new Border(SystemColors.Highlight, 2));
        private SelectionBorderMode borderMode = SelectionBorderMode.FocusRange;
        private SelectionMaskStyle maskStyle = SelectionMaskStyle.Default;

        public event SelectionChangeEventHandler SelectionChange;
        public event CellGotFocusEventHandler CellGotFocus;
        public event CellGotFocusEventHandler CellLostFocus;
        public event RowEventHandler FocusRowEntered;
        public event RowCancelEventHandler FocusRowLeaving;
        public event ColumnEventHandler FocusColumnEntered;
        public event ColumnCancelEventHandler FocusColumnLeaving;

        /// <summary>A copy of the selection starts; a handler that copies itself clears AutoCopyPaste.</summary>
        public event EventHandler ClipboardCopy;

        /// <summary>A paste into the selection starts; a handler that pastes itself clears AutoCopyPaste.</summary>
        public event EventHandler ClipboardPaste;

        private bool autoCopyPaste = true;

        /// <summary>Whether copy and paste move the cells' texts themselves (after the ClipboardCopy/ClipboardPaste handlers).</summary>
        public bool AutoCopyPaste { get { return autoCopyPaste; } set { autoCopyPaste = value; } }

        /// <summary>The rows that hold selected cells, top to bottom.</summary>
        public RowInfo[] SelectedRows
        {
            get
            {
                ArrayList rows = new ArrayList();
                foreach (Range r in ranges)
                    for (int row = r.Start.Row; row <= r.End.Row && row < grid.RowsCount; row++)
                        if (!rows.Contains(grid.Rows[row])) rows.Add(grid.Rows[row]);
                rows.Sort(new RowIndexComparer());
                return (RowInfo[])rows.ToArray(typeof(RowInfo));
            }
        }

        /// <summary>The columns that hold selected cells, left to right.</summary>
        public ColumnInfo[] SelectedColumns
        {
            get
            {
                ArrayList columns = new ArrayList();
                foreach (Range r in ranges)
                    for (int c = r.Start.Column; c <= r.End.Column && c < grid.ColumnsCount; c++)
                        if (!columns.Contains(grid.Columns[c])) columns.Add(grid.Columns[c]);
                columns.Sort(new ColumnIndexComparer());
                return (ColumnInfo[])columns.ToArray(typeof(ColumnInfo));
            }
        }

        private class RowIndexComparer : IComparer
        {
            public int Compare(object x, object y) { return ((RowInfo)x).Index.CompareTo(((RowInfo)y).Index); }
        }

        private class ColumnIndexComparer : IComparer
        {
            public int Compare(object x, object y) { return ((ColumnInfo)x).Index.CompareTo(((ColumnInfo)y).Index); }
        }

        public Selection(GridVirtual grid)
        {
            this.grid = grid;
        }

        public GridVirtual Grid { get { return grid; } }
        public Position FocusPosition { get { return m_FocusPosition; } }
        public RowInfo FocusRow { get { return m_FocusPosition.IsEmpty() || m_FocusPosition.Row >= grid.RowsCount ? null : grid.Rows[m_FocusPosition.Row]; } }
        public ColumnInfo FocusColumn { get { return m_FocusPosition.IsEmpty() || m_FocusPosition.Column >= grid.ColumnsCount ? null : grid.Columns[m_FocusPosition.Column]; } }

        public GridSelectionMode SelectionMode { get { return selectionMode; } set { selectionMode = value; } }
        public bool EnableMultiSelection { get { return enableMultiSelection; } set { enableMultiSelection = value; } }
        public Color BackColor { get { return backColor; } set { backColor = value; Invalidate(); } }
        public Color FocusBackColor { get { return focusBackColor; } set { focusBackColor = value; Invalidate(); } }
        public RectangleBorder Border { get { return border; } set { border = value; Invalidate(); } }
        public SelectionBorderMode BorderMode { get { return borderMode; } set { borderMode = value; Invalidate(); } }
        public SelectionMaskStyle MaskStyle { get { return maskStyle; } set { maskStyle = value; Invalidate(); } }

        public int Count { get { return ranges.Count; } }
        public Range this[int index] { get { return (Range)ranges[index]; } }
        public IEnumerator GetEnumerator() { return ranges.GetEnumerator(); }

        private Range Expand(Range r)
        {
            if (selectionMode == GridSelectionMode.Row) return new Range(r.Start.Row, 0, r.End.Row, Math.Max(0, grid.ColumnsCount - 1));
            if (selectionMode == GridSelectionMode.Column) return new Range(0, r.Start.Column, Math.Max(0, grid.RowsCount - 1), r.End.Column);
            return r;
        }

        public void Add(Position position) { Add(new Range(position)); }

        public void Add(Range range)
        {
            range = Expand(range);
            if (ranges.Contains(range)) return;
            if (!enableMultiSelection && ranges.Count > 0) Clear();
            ranges.Add(range);
            OnSelectionChange(new SelectionChangeEventArgs(SelectionChangeEventType.Add, range));
            Invalidate();
        }

        public void AddRange(Range range) { Add(range); }

        public void Remove(Range range)
        {
            if (!ranges.Contains(range)) return;
            ranges.Remove(range);
            OnSelectionChange(new SelectionChangeEventArgs(SelectionChangeEventType.Remove, range));
            Invalidate();
        }

        public void Clear()
        {
            if (ranges.Count == 0) return;
            ranges.Clear();
            OnSelectionChange(new SelectionChangeEventArgs(SelectionChangeEventType.Clear, Range.Empty));
            Invalidate();
        }

        /// <summary>Whether a cell of the column is selected.</summary>
        public bool ContainsColumn(int column)
        {
            foreach (Range r in ranges) if (!r.IsEmpty() && column >= r.Start.Column && column <= r.End.Column) return true;
            return false;
        }

        /// <summary>Whether a cell of the row is selected.</summary>
        public bool ContainsRow(int row)
        {
            foreach (Range r in ranges) if (!r.IsEmpty() && row >= r.Start.Row && row <= r.End.Row) return true;
            return false;
        }

        public bool Contains(Position p)
        {
            foreach (Range r in ranges) if (r.Contains(p)) return true;
            return false;
        }

        /// <summary>The selected cells (each once).</summary>
        public CellCollection GetCells()
        {
            CellCollection list = new CellCollection();
            foreach (Position p in GetCellsPositions())
            {
                ICellVirtual cell = grid.GetCell(p);
                if (cell != null) list.Add(cell);
            }
            return list;
        }

        public PositionCollection GetCellsPositions()
        {
            PositionCollection list = new PositionCollection();
            foreach (Range r in ranges)
                foreach (Position p in r.GetCellsPositions())
                    if (!list.Contains(p)) list.Add(p);
            return list;
        }

        /// <summary>Moves the focus to a cell (selecting it alone); false if the change was refused.</summary>
        public bool Focus(Position position)
        {
            return Focus(position, true);
        }

        public bool Focus(Position position, bool resetSelection)
        {
            Position old = m_FocusPosition;
            if (old == position)
            {
                if (resetSelection && !position.IsEmpty()) { Clear(); Add(position); }
                return true;
            }
            ICellVirtual oldCell = grid.GetCell(old);
            if (oldCell != null)
            {
                if (oldCell.IsEditing(old)) oldCell.EndEdit(false);
                CellGotFocusEventArgs lost = new CellGotFocusEventArgs(position, old);
                OnCellLostFocus(lost);
                if (lost.Cancel) return false;
                oldCell.OnFocusLeft(new PositionEventArgs(old, oldCell));
            }
            CellGotFocusEventArgs got = new CellGotFocusEventArgs(position, old);
            OnCellGotFocus(got);
            if (got.Cancel) return false;
            if (old.Row != position.Row && old.Row >= 0 && FocusRowLeaving != null)
            {
                RowCancelEventArgs leaving = new RowCancelEventArgs(old.Row < grid.RowsCount ? grid.Rows[old.Row] : null);
                FocusRowLeaving(this, leaving);
                if (leaving.Cancel) return false;
            }
            if (old.Column != position.Column && old.Column >= 0 && FocusColumnLeaving != null)
            {
                ColumnCancelEventArgs leaving = new ColumnCancelEventArgs(old.Column);
                FocusColumnLeaving(this, leaving);
                if (leaving.Cancel) return false;
            }
            m_FocusPosition = position;
            if (resetSelection) Clear();
            if (!position.IsEmpty())
            {
                Add(position);
                ICellVirtual cell = grid.GetCell(position);
                if (cell != null) cell.OnFocusEntered(new PositionEventArgs(position, cell));
                if (old.Row != position.Row && FocusRowEntered != null) FocusRowEntered(this, new RowEventArgs(grid.Rows[position.Row]));
                if (old.Column != position.Column && FocusColumnEntered != null) FocusColumnEntered(this, new ColumnEventArgs(position.Column));
            }
            grid.InvalidateCell(old);
            grid.InvalidateCell(position);
            return true;
        }

        protected virtual void OnSelectionChange(SelectionChangeEventArgs e)
        {
            if (SelectionChange != null) SelectionChange(this, e);
        }

        protected virtual void OnCellGotFocus(CellGotFocusEventArgs e)
        {
            if (CellGotFocus != null) CellGotFocus(this, e);
        }

        protected virtual void OnCellLostFocus(CellGotFocusEventArgs e)
        {
            if (CellLostFocus != null) CellLostFocus(this, e);
        }

        public void Invalidate()
        {
            if (grid != null) grid.ScrollablePanel.Invalidate();
        }

        /// <summary>Paints the selected ranges and the focus cell's border.</summary>
        public virtual void DrawSelectionMask(GridSubPanel panel, PaintEventArgs e, Range rangeToRedraw)
        {
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                foreach (Range r in ranges)
                {
                    if (!r.IntersectsWith(rangeToRedraw)) continue;
                    Rectangle rect = panel.RectangleGridToPanel(grid.RangeToDisplayRect(r));
                    e.Graphics.FillRectangle(brush, rect);
                    if (borderMode == SelectionBorderMode.All) GridPaint.DrawBorder(e.Graphics, rect, border);
                }
            }
            if (!m_FocusPosition.IsEmpty() && borderMode != SelectionBorderMode.None)
                GridPaint.DrawBorder(e.Graphics, panel.RectangleGridToPanel(grid.PositionToDisplayRect(m_FocusPosition)), border);
        }

        /// <summary>Context menu items for the selection (copy/paste/clear as the grid's ContextMenuStyle allows).</summary>
        public virtual MenuCollection GetContextMenus()
        {
            MenuCollection menus = new MenuCollection();
            if ((grid.ContextMenuStyle & ContextMenuStyle.CopyPasteSelection) != 0)
            {
                menus.Add(new MenuItem("Copy", delegate { OnClipboardCopy(); }));
                menus.Add(new MenuItem("Paste", delegate { OnClipboardPaste(); }));
            }
            if ((grid.ContextMenuStyle & ContextMenuStyle.ClearSelection) != 0)
                menus.Add(new MenuItem("Clear", delegate { ClearValues(); }));
            return menus;
        }

        /// <summary>Copies the selection to the clipboard and clears its values.</summary>
        public virtual void OnClipboardCut()
        {
            OnClipboardCopy();
            ClearValues();
        }

        /// <summary>Copies the display texts of the selection (tab/newline separated).</summary>
        public virtual void OnClipboardCopy()
        {
            if (ClipboardCopy != null) ClipboardCopy(this, EventArgs.Empty);
            if (!autoCopyPaste) return;
            if (ranges.Count == 0) return;
            Range r = (Range)ranges[0];
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int row = r.Start.Row; row <= r.End.Row; row++)
            {
                for (int c = r.Start.Column; c <= r.End.Column; c++)
                {
                    if (c > r.Start.Column) sb.Append('\t');
                    ICellVirtual cell = grid.GetCell(row, c);
                    if (cell != null) sb.Append(cell.GetDisplayText(new Position(row, c)));
                }
                sb.Append("\r\n");
            }
            Clipboard.SetDataObject(sb.ToString(), true);
        }

        /// <summary>Whether the clipboard holds text that can be pasted into the selection.</summary>
        public virtual bool IsValidClipboardForPaste()
        {
            IDataObject data = Clipboard.GetDataObject();
            return data != null && data.GetDataPresent(DataFormats.Text);
        }

        /// <summary>Puts the clipboard text into the focus cell through its data model.</summary>
        public virtual void OnClipboardPaste()
        {
            if (ClipboardPaste != null) ClipboardPaste(this, EventArgs.Empty);
            if (!autoCopyPaste) return;
            ICellVirtual cell = grid.GetCell(m_FocusPosition);
            if (cell == null || cell.DataModel == null || !IsValidClipboardForPaste()) return;
            IDataObject data = Clipboard.GetDataObject();
            cell.DataModel.SetCellValue(cell, m_FocusPosition, ((string)data.GetData(DataFormats.Text)).TrimEnd('\r', '\n'));
        }

        /// <summary>Clears the values of the selected editable cells.</summary>
        public virtual void ClearValues()
        {
            foreach (Position p in GetCellsPositions())
            {
                ICellVirtual cell = grid.GetCell(p);
                if (cell != null && cell.DataModel != null && cell.DataModel.EnableEdit)
                    cell.DataModel.SetCellValue(cell, p, null);
            }
        }
    }

    public delegate void CellGotFocusEventHandler(object sender, CellGotFocusEventArgs e);

    /// <summary>Cells (of a selection).</summary>
    public class CellCollection : CollectionBase
    {
        public ICellVirtual this[int index] { get { return (ICellVirtual)List[index]; } }
        public int Add(ICellVirtual cell) { return List.Add(cell); }
    }

    /// <summary>Controls placed over cells (control -> Position).</summary>
    public class LinkedControlsList : Hashtable
    {
        private bool useCellBorder = true;

        /// <summary>Whether a linked control leaves the cell's border visible.</summary>
        public bool UseCellBorder { get { return useCellBorder; } set { useCellBorder = value; } }
    }
}
