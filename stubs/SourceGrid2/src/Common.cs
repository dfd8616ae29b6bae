// Stand-in for SourceGrid2 (core types: positions, ranges, rows/columns, events), written from the callers.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells;

namespace SourceGrid2
{
    /// <summary>Row and column of a cell.</summary>
    [Serializable]
    public struct Position
    {
        private readonly int row;
        private readonly int column;

        public Position(int row, int column)
        {
            this.row = row;
            this.column = column;
        }

        public int Row { get { return row; } }
        public int Column { get { return column; } }

        public static readonly Position Empty = new Position(-1, -1);

        public bool IsEmpty() { return row < 0 || column < 0; }

        public override bool Equals(object obj) { return obj is Position && (Position)obj == this; }
        public override int GetHashCode() { return row * 1021 + column; }
        public static bool operator ==(Position a, Position b) { return a.row == b.row && a.column == b.column; }
        public static bool operator !=(Position a, Position b) { return !(a == b); }
        public override string ToString() { return row + ";" + column; }
    }

    public class PositionCollection : CollectionBase
    {
        public Position this[int index] { get { return (Position)List[index]; } }
        public int Add(Position p) { return List.Add(p); }
        public bool Contains(Position p) { return List.Contains(p); }
    }

    /// <summary>A rectangle of cells (Start = top left, End = bottom right).</summary>
    [Serializable]
    public struct Range
    {
        private readonly Position start;
        private readonly Position end;

        public Range(int startRow, int startCol, int endRow, int endCol)
        {
            start = new Position(Math.Min(startRow, endRow), Math.Min(startCol, endCol));
            end = new Position(Math.Max(startRow, endRow), Math.Max(startCol, endCol));
        }

        public Range(Position a, Position b) : this(a.Row, a.Column, b.Row, b.Column) { }

        public Range(Position p) : this(p, p) { }

        public Position Start { get { return start; } }
        public Position End { get { return end; } }
        public int RowsCount { get { return end.Row - start.Row + 1; } }
        public int ColumnsCount { get { return end.Column - start.Column + 1; } }

        public static readonly Range Empty = new Range(Position.Empty, Position.Empty);

        public bool IsEmpty() { return start.IsEmpty() || end.IsEmpty(); }

        public bool Contains(Position p)
        {
            return !IsEmpty() && p.Row >= start.Row && p.Row <= end.Row && p.Column >= start.Column && p.Column <= end.Column;
        }

        public bool Contains(Range r) { return Contains(r.start) && Contains(r.end); }

        /// <summary>Smallest range holding both ranges.</summary>
        public static Range Union(Range a, Range b)
        {
            if (a.IsEmpty()) return b;
            if (b.IsEmpty()) return a;
            return new Range(Math.Min(a.start.Row, b.start.Row), Math.Min(a.start.Column, b.start.Column),
                Math.Max(a.end.Row, b.end.Row), Math.Max(a.end.Column, b.end.Column));
        }

        public bool IntersectsWith(Range r)
        {
            return !IsEmpty() && !r.IsEmpty() && r.start.Row <= end.Row && r.end.Row >= start.Row
                && r.start.Column <= end.Column && r.end.Column >= start.Column;
        }

        public PositionCollection GetCellsPositions()
        {
            PositionCollection list = new PositionCollection();
            if (IsEmpty()) return list;
            for (int r = start.Row; r <= end.Row; r++)
                for (int c = start.Column; c <= end.Column; c++)
                    list.Add(new Position(r, c));
            return list;
        }

        public override bool Equals(object obj) { return obj is Range && (Range)obj == this; }
        public override int GetHashCode() { return start.GetHashCode() ^ (end.GetHashCode() << 7); }
        public static bool operator ==(Range a, Range b) { return a.start == b.start && a.end == b.end; }
        public static bool operator !=(Range a, Range b) { return !(a == b); }
    }

    public enum GridSelectionMode { Cell, Row, Column, Col = Column }

    public enum GridSortMode { None, Ascending, Descending }

    public struct SortStatus
    {
        private readonly GridSortMode mode;
        private readonly bool enableSort;
        private readonly IComparer comparer;

        public SortStatus(GridSortMode mode, bool enableSort) : this(mode, enableSort, null) { }

        public SortStatus(GridSortMode mode, bool enableSort, IComparer comparer)
        {
            this.mode = mode;
            this.enableSort = enableSort;
            this.comparer = comparer;
        }

        public GridSortMode Mode { get { return mode; } }
        public bool EnableSort { get { return enableSort; } }
        public IComparer Comparer { get { return comparer; } }
    }



    [Flags]
    public enum GridSpecialKeys
    {
        None = 0, Ctrl_C = 1, Ctrl_V = 2, Ctrl_X = 4, Delete = 8, Arrows = 16, Tab = 32, PageDownUp = 64, Enter = 128, Escape = 256,
        Control = 512, Shift = 1024, Space = 2048, Home = 4096, End = 8192, Control_A = 16384, Ctrl_R = 32768,
        CtrlC = Ctrl_C, CtrlV = Ctrl_V, CtrlA = Control_A, Ctrl_A = Control_A,
        Default = Ctrl_C | Ctrl_V | Ctrl_X | Delete | Arrows | Tab | PageDownUp | Enter | Escape,
        GridStandard = Default,
        // the CMMP-AS grids' names: Ctrl+P, Escape restoring the value, Ctrl with the cursor keys, the grid's shortcuts
        Ctrl_P = 65536, EscapeKeyRestore = Escape, Control_Cursors = Control | Arrows, GridShortcuts = Default
    }

    [Flags]
    public enum ContextMenuStyle
    {
        None = 0, ColumnResize = 1, RowResize = 2, AutoSize = 4, ClearSelection = 8, CopyPasteSelection = 16,
        CellContextMenu = 32, PropertySelection = 64, AllowAutoSize = 128, CustomForm = 256,
        // the CMXR plug-in's peripherals pages' and the CMMP-AS grids' names: copy, paste and clear of the selection; the
        // focused cell's menu; deleting rows
        ClipboardStandard = CopyPasteSelection | ClearSelection, SmartFocusPosition = CellContextMenu, DeleteRows = 512
    }

    public class SourceGridException : ApplicationException
    {
        public SourceGridException(string message) : base(message) { }
    }

    /// <summary>Menu items a grid shows in its context menu.</summary>
    public class MenuCollection : CollectionBase
    {
        public MenuItem this[int index] { get { return (MenuItem)List[index]; } }
        public int Add(MenuItem item) { return List.Add(item); }
        public void AddRange(MenuCollection items) { foreach (MenuItem i in items) Add(i); }
        public void Insert(int index, MenuItem item) { List.Insert(index, item); }
        public void Remove(MenuItem item) { List.Remove(item); }
    }

    /// <summary>Helpers for alignment and edges of a cell.</summary>
    public static class Utility
    {
        public static HorizontalAlignment ContentToHorizontalAlignment(SourceLibrary.Drawing.ContentAlignment a)
        {
            int v = (int)a;
            if ((v & 0x222) != 0) return HorizontalAlignment.Center;
            if ((v & 0x444) != 0) return HorizontalAlignment.Right;
            return HorizontalAlignment.Left;
        }

        public static bool IsBottom(SourceLibrary.Drawing.ContentAlignment a) { return ((int)a & 0x700) != 0; }
        public static bool IsMiddle(SourceLibrary.Drawing.ContentAlignment a) { return ((int)a & 0x70) != 0; }
        public static bool IsTop(SourceLibrary.Drawing.ContentAlignment a) { return ((int)a & 0x7) != 0; }
        public static bool IsRight(SourceLibrary.Drawing.ContentAlignment a) { return ((int)a & 0x444) != 0; }
        public static bool IsCenter(SourceLibrary.Drawing.ContentAlignment a) { return ((int)a & 0x222) != 0; }
    }

    /// <summary>Painting helpers of the grid.</summary>
    public static class GridPaint
    {
        /// <summary>Draws an image (aligned or stretched) and a text into a cell, then the cell's border.</summary>
        public static void DrawImageAndText(Graphics g, Rectangle clientRectangle, Image image, SourceLibrary.Drawing.ContentAlignment imageAlignment, bool imageStretch,
                                            string text, StringFormat stringFormat, bool alignTextToImage, RectangleBorder border, Color foreColor, Font font)
        {
            Rectangle area = border.RemoveBorderFromRectangle(clientRectangle);
            area.Inflate(-2, 0);
            if (image != null)
            {
                Rectangle imageRect = imageStretch ? area : SourceLibrary.Drawing.ControlPaint.Align(area, image.Size, imageAlignment);
                g.DrawImage(image, imageRect);
                if (alignTextToImage && !imageStretch)
                    area = new Rectangle(imageRect.Right + 2, area.Y, Math.Max(0, area.Right - imageRect.Right - 2), area.Height);
            }
            if (!string.IsNullOrEmpty(text))
            {
                using (SolidBrush brush = new SolidBrush(foreColor))
                    g.DrawString(text, font, brush, area, stringFormat);
            }
            DrawBorder(g, clientRectangle, border);
        }

        public static void DrawBorder(Graphics g, Rectangle r, RectangleBorder border)
        {
            DrawSide(g, border.Top, r.Left, r.Top, r.Width, border.Top.Width);
            DrawSide(g, border.Bottom, r.Left, r.Bottom - border.Bottom.Width, r.Width, border.Bottom.Width);
            DrawSide(g, border.Left, r.Left, r.Top, border.Left.Width, r.Height);
            DrawSide(g, border.Right, r.Right - border.Right.Width, r.Top, border.Right.Width, r.Height);
        }

        private static void DrawSide(Graphics g, Border b, int x, int y, int w, int h)
        {
            if (b.Width <= 0 || b.Color.A == 0 || w <= 0 || h <= 0) return;
            using (SolidBrush brush = new SolidBrush(b.Color))
                g.FillRectangle(brush, x, y, w, h);
        }
    }

    #region rows and columns

    public class ColumnInfo
    {
        private GridVirtual grid;
        private int width = 80;
        private object tag;

        public ColumnInfo(GridVirtual grid) { this.grid = grid; }

        public GridVirtual Grid { get { return grid; } }
        public int Index { get { return grid != null ? grid.Columns.IndexOf(this) : -1; } }
        public object Tag { get { return tag; } set { tag = value; } }

        public int Width
        {
            get { return width; }
            set
            {
                if (value < 0) value = 0;
                if (width == value) return;
                width = value;
                if (grid != null) grid.ColumnWidthChanged(this);
            }
        }

        public int Left { get { return grid != null ? grid.Columns.GetLeft(Index) : 0; } }

        /// <summary>The cells of the column, top to bottom.</summary>
        public ICellVirtual[] Cells { get { return grid != null ? grid.GetCellsAtColumn(Index) : new ICellVirtual[0]; } }
        public int Right { get { return Left + width; } }

        /// <summary>Sets the width to the widest display text of the column's cells.</summary>
        public void AutoSize(bool useAllRows)
        {
            if (grid == null) return;
            int widest = 0;
            ICellVirtual[] cells = Cells;
            for (int row = 0; row < cells.Length; row++)
            {
                if (cells[row] == null) continue;
                string text = cells[row].GetDisplayText(new Position(row, Index));
                widest = Math.Max(widest, System.Windows.Forms.TextRenderer.MeasureText(text ?? string.Empty, grid.Font).Width);
            }
            Width = widest + 8;
        }
    }

    public class RowInfo
    {
        private GridVirtual grid;
        private int height = 20;
        private object tag;

        public RowInfo(GridVirtual grid) { this.grid = grid; }

        public GridVirtual Grid { get { return grid; } }
        public int Index { get { return grid != null ? grid.Rows.IndexOf(this) : -1; } }
        public object Tag { get { return tag; } set { tag = value; } }

        public int Height
        {
            get { return height; }
            set
            {
                if (value < 0) value = 0;
                if (height == value) return;
                height = value;
                if (grid != null) grid.RowHeightChanged(this);
            }
        }

        public int Top { get { return grid != null ? grid.Rows.GetTop(Index) : 0; } }

        /// <summary>The cells of the row, left to right.</summary>
        public ICellVirtual[] Cells { get { return grid != null ? grid.GetCellsAtRow(Index) : new ICellVirtual[0]; } }

        /// <summary>Moves the focus to the first cell of the row that can take it.</summary>
        public bool Focus()
        {
            if (grid == null) return false;
            int row = Index;
            for (int c = 0; c < grid.ColumnsCount; c++)
            {
                ICellVirtual cell = grid.GetCell(row, c);
                if (cell != null && cell.CanReceiveFocus) return grid.Selection.Focus(new Position(row, c));
            }
            return false;
        }
        public int Bottom { get { return Top + height; } }

        /// <summary>The rows of a grid (nested in RowInfo, as in SourceGrid2).</summary>
        public class RowInfoCollection : CollectionBase
        {
            private readonly GridVirtual grid;

            public event IndexRangeEventHandler RowsAdded;
            public event IndexRangeEventHandler RowsRemoved;

            public RowInfoCollection(GridVirtual grid) { this.grid = grid; }

            /// <summary>The rows, top to bottom.</summary>
            public new System.Collections.Generic.IEnumerator<RowInfo> GetEnumerator()
            {
                foreach (RowInfo row in InnerList) yield return row;
            }

            public RowInfo this[int index] { get { return (RowInfo)InnerList[index]; } }
            public int IndexOf(RowInfo r) { return InnerList.IndexOf(r); }

            public void Insert(int index) { InsertRange(index, 1); }
            public void Add() { InsertRange(Count, 1); }

            public void InsertRange(int index, int count)
            {
                for (int i = 0; i < count; i++) InnerList.Insert(index + i, new RowInfo(grid));
                grid.RowsInserted(index, count);
                if (RowsAdded != null) RowsAdded(this, new IndexRangeEventArgs(index, count));
            }

            public void Remove(int index) { RemoveRange(index, 1); }

            public void RemoveRange(int index, int count)
            {
                InnerList.RemoveRange(index, count);
                grid.RowsRemoved(index, count);
                if (RowsRemoved != null) RowsRemoved(this, new IndexRangeEventArgs(index, count));
            }

            public int GetTop(int index)
            {
                int y = 0;
                for (int i = 0; i < index && i < Count; i++) y += this[i].Height;
                return y;
            }

            public int Height { get { return GetTop(Count); } }

            /// <summary>As AutoSize(); useRowHeader: whether the row headers are measured too (the stand-in measures none).</summary>
            public void AutoSize(bool useRowHeader)
            {
                AutoSize();
            }

            /// <summary>Fits the rows' heights to their cells (the stand-in's rows keep the height of one text line).</summary>
            public void AutoSize()
            {
                for (int i = 0; i < Count; i++) this[i].Height = Math.Max(this[i].Height, grid.Font.Height + 4);
            }

            public int RowAtPoint(int y)
            {
                int top = 0;
                for (int i = 0; i < Count; i++)
                {
                    int h = this[i].Height;
                    if (y >= top && y < top + h) return i;
                    top += h;
                }
                return -1;
            }
        }
    }

    public delegate void IndexRangeEventHandler(object sender, IndexRangeEventArgs e);

    public class IndexRangeEventArgs : EventArgs
    {
        private readonly int startIndex, count;
        public IndexRangeEventArgs(int startIndex, int count) { this.startIndex = startIndex; this.count = count; }
        public int StartIndex { get { return startIndex; } }
        public int Count { get { return count; } }
    }

    public class ColumnInfoCollection : CollectionBase
    {
        private readonly GridVirtual grid;

        public event IndexRangeEventHandler ColumnsAdded;
        public event IndexRangeEventHandler ColumnsRemoved;

        public ColumnInfoCollection(GridVirtual grid) { this.grid = grid; }

        /// <summary>A column's width changed.</summary>
        public event ColumnInfoEventHandler ColumnWidthChanged;

        internal void OnColumnWidthChanged(ColumnInfoEventArgs e)
        {
            if (ColumnWidthChanged != null) ColumnWidthChanged(this, e);
        }

        public ColumnInfo this[int index] { get { return (ColumnInfo)InnerList[index]; } }
        public int IndexOf(ColumnInfo c) { return InnerList.IndexOf(c); }

        public void Insert(int index) { InsertRange(index, 1); }
        public void Add() { InsertRange(Count, 1); }

        /// <summary>Inserts a column holding given cells (top to bottom).</summary>
        public void Insert(int index, ICellVirtual[] cells)
        {
            InsertRange(index, 1);
            for (int r = 0; r < cells.Length && r < grid.RowsCount; r++)
                grid.SetCell(r, index, cells[r]);
        }

        public void InsertRange(int index, int count)
        {
            for (int i = 0; i < count; i++) InnerList.Insert(index + i, new ColumnInfo(grid));
            grid.ColumnsInserted(index, count);
            if (ColumnsAdded != null) ColumnsAdded(this, new IndexRangeEventArgs(index, count));
        }

        public void Remove(int index) { RemoveRange(index, 1); }

        public void RemoveRange(int index, int count)
        {
            InnerList.RemoveRange(index, count);
            grid.ColumnsRemoved(index, count);
            if (ColumnsRemoved != null) ColumnsRemoved(this, new IndexRangeEventArgs(index, count));
        }

        public int GetLeft(int index)
        {
            int x = 0;
            for (int i = 0; i < index && i < Count; i++) x += this[i].Width;
            return x;
        }

        public int Width { get { return GetLeft(Count); } }

        /// <summary>Column at a grid x coordinate, -1 if none.</summary>
        public int ColumnAtPoint(int x)
        {
            int left = 0;
            for (int i = 0; i < Count; i++)
            {
                int w = this[i].Width;
                if (x >= left && x < left + w) return i;
                left += w;
            }
            return -1;
        }
    }

    #endregion

    #region events

    public class PositionEventArgs : EventArgs
    {
        private readonly Position position;
        private readonly ICellVirtual cell;
        public PositionEventArgs(Position position, ICellVirtual cell) { this.position = position; this.cell = cell; }
        public Position Position { get { return position; } }
        public ICellVirtual Cell { get { return cell; } }
        public GridVirtual Grid { get { return cell != null ? cell.Grid : null; } }
    }

    public delegate void PositionEventHandler(object sender, PositionEventArgs e);

    public class ScrollPositionChangedEventArgs : EventArgs
    {
        private readonly int newValue, oldValue;
        public ScrollPositionChangedEventArgs(int newValue, int oldValue) { this.newValue = newValue; this.oldValue = oldValue; }
        public int NewValue { get { return newValue; } }
        public int OldValue { get { return oldValue; } }
        public int Delta { get { return newValue - oldValue; } }
    }

    public delegate void ScrollPositionChangedEventHandler(object sender, ScrollPositionChangedEventArgs e);

    public class PositionKeyPressEventArgs : PositionEventArgs
    {
        private readonly KeyPressEventArgs key;
        public PositionKeyPressEventArgs(Position position, ICellVirtual cell, KeyPressEventArgs key) : base(position, cell) { this.key = key; }
        public char KeyChar { get { return key.KeyChar; } }
        public KeyPressEventArgs KeyPressEventArgs { get { return key; } }
        public bool Handled { get { return key.Handled; } set { key.Handled = value; } }
    }

    public class PositionKeyEventArgs : PositionEventArgs
    {
        private readonly KeyEventArgs key;
        public PositionKeyEventArgs(Position position, ICellVirtual cell, KeyEventArgs key) : base(position, cell) { this.key = key; }
        public KeyEventArgs KeyEventArgs { get { return key; } }
    }

    public class PositionMouseEventArgs : PositionEventArgs
    {
        private readonly MouseEventArgs mouse;
        public PositionMouseEventArgs(Position position, ICellVirtual cell, MouseEventArgs mouse) : base(position, cell) { this.mouse = mouse; }
        public MouseEventArgs MouseEventArgs { get { return mouse; } }
    }

    public class CellEventArgs : EventArgs
    {
        private readonly Cells.ICell cell;
        public CellEventArgs(Cells.ICell cell) { this.cell = cell; }
        public Cells.ICell Cell { get { return cell; } }
    }
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class RowEventArgs : EventArgs
    {
        private readonly RowInfo row;
        public RowEventArgs(RowInfo row) { this.row = row; }
        public RowInfo Row { get { return row; } }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class RowCancelEventArgs : RowEventArgs
    {
        private bool cancel;
        public RowCancelEventArgs(RowInfo row) : base(row) { }
        public bool Cancel { get { return cancel; } set { cancel = value; } }
    }
    public delegate void RowCancelEventHandler(object sender, RowCancelEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        private readonly int column;
        public ColumnEventArgs(int column) { this.column = column; }
        public int Column { get { return column; } }
    }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    public class ColumnCancelEventArgs : ColumnEventArgs
    {
        private bool cancel;
        public ColumnCancelEventArgs(int column) : base(column) { }
        public bool Cancel { get { return cancel; } set { cancel = value; } }
    }
    public delegate void ColumnCancelEventHandler(object sender, ColumnCancelEventArgs e);

    public delegate void ColumnInfoEventHandler(object sender, ColumnInfoEventArgs e);

    public class ColumnInfoEventArgs : EventArgs
    {
        private readonly ColumnInfo column;
        public ColumnInfoEventArgs(ColumnInfo column) { this.column = column; }
        public ColumnInfo Column { get { return column; } }
    }

    public class RowInfoEventArgs : EventArgs
    {
        private readonly RowInfo row;
        public RowInfoEventArgs(RowInfo row) { this.row = row; }
        public RowInfo Row { get { return row; } }
    }

    public class CellGotFocusEventArgs : EventArgs
    {
        private readonly Position newFocusPosition, oldFocusPosition;
        private bool cancel;
        public CellGotFocusEventArgs(Position newFocusPosition, Position oldFocusPosition) { this.newFocusPosition = newFocusPosition; this.oldFocusPosition = oldFocusPosition; }
        public Position NewFocusPosition { get { return newFocusPosition; } }
        public Position Position { get { return newFocusPosition; } }
        public Position OldFocusPosition { get { return oldFocusPosition; } }
        public bool Cancel { get { return cancel; } set { cancel = value; } }
    }

    public class CellLostFocusEventArgs : CellGotFocusEventArgs
    {
        public CellLostFocusEventArgs(Position newFocusPosition, Position oldFocusPosition) : base(newFocusPosition, oldFocusPosition) { }
    }

    public class ValidatingCellEventArgs : PositionEventArgs
    {
        private object newValue;
        private bool cancel;
        public ValidatingCellEventArgs(Position position, ICellVirtual cell, object newValue) : base(position, cell) { this.newValue = newValue; }
        public object NewValue { get { return newValue; } set { newValue = value; } }
        public bool Cancel { get { return cancel; } set { cancel = value; } }
    }
    public delegate void ValidatingCellEventHandler(object sender, ValidatingCellEventArgs e);

    public enum SelectionChangeEventType { Add, Remove, Clear, SelectionAdded = Add, SelectionRemoved = Remove }

    public class SelectionChangeEventArgs : EventArgs
    {
        private readonly SelectionChangeEventType type;
        private readonly Range range;
        public SelectionChangeEventArgs(SelectionChangeEventType type, Range range) { this.type = type; this.range = range; }
        public SelectionChangeEventType EventType { get { return type; } }
        public Range Range { get { return range; } }
    }
    public delegate void SelectionChangeEventHandler(object sender, SelectionChangeEventArgs e);

    #endregion
}
