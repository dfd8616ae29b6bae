using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.GlacialListView
{
    /// <summary>
    /// What changed in a list, column or item (see ChangedTypes).
    /// </summary>
    public class ChangedEventArgs : EventArgs
    {
        public ChangedEventArgs(ChangedTypes changedType)
        {
            ChangedType = changedType;
        }

        public ChangedTypes ChangedType { get; private set; }
    }

    /// <summary>
    /// The mouse rests over a part of the list (header or a row) or left it.
    /// </summary>
    public class HoverEventArgs : EventArgs
    {
        public HoverEventArgs(HoverTypes hoverType, int itemIndex, int columnIndex, GLListRegion region)
        {
            HoverType = hoverType;
            ItemIndex = itemIndex;
            ColumnIndex = columnIndex;
            Region = region;
        }

        public HoverTypes HoverType { get; private set; }

        public int ItemIndex { get; private set; }

        public int ColumnIndex { get; private set; }

        public GLListRegion Region { get; private set; }
    }

    /// <summary>
    /// A column: header text, width (not below MinWidth) and how its cells look.
    /// </summary>
    public class GLColumn
    {
        public GLColumn()
        {
            Width = 100;
            ImageIndex = -1;
            TextAlignment = ContentAlignment.MiddleLeft;
        }

        public GLColumn(string text) : this()
        {
            Text = text;
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public int Width { get; set; }

        public int MinWidth { get; set; }

        public int ImageIndex { get; set; }

        public bool CheckBoxes { get; set; }

        public bool NumericSort { get; set; }

        public bool SizeFixed { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        public SortDirections LastSortState { get; set; }

        public GLActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }

        public ColumnStates State { get; set; }
    }

    /// <summary>
    /// One cell: text, image (index into the list's ImageList), check state and an optional embedded control.
    /// </summary>
    public class GLSubItem
    {
        public GLSubItem()
        {
            ImageIndex = -1;
            Text = string.Empty;
        }

        public string Text { get; set; }

        public int ImageIndex { get; set; }

        public bool Checked { get; set; }

        public Control Control { get; set; }

        public Color ForeColor { get; set; }

        public object Tag { get; set; }
    }

    public class GLSubItemCollection : IEnumerable<GLSubItem>
    {
        private readonly List<GLSubItem> subItems = new List<GLSubItem>();

        public int Count
        {
            get { return subItems.Count; }
        }

        /// <summary>
        /// The cell of the column; cells missing up to that column are added empty.
        /// </summary>
        public GLSubItem this[int index]
        {
            get
            {
                while (subItems.Count <= index)
                    subItems.Add(new GLSubItem());
                return subItems[index];
            }
        }

        public GLSubItem Add(GLSubItem subItem)
        {
            subItems.Add(subItem);
            return subItem;
        }

        public GLSubItem Add(string text)
        {
            return Add(new GLSubItem { Text = text });
        }

        public void Clear()
        {
            subItems.Clear();
        }

        public IEnumerator<GLSubItem> GetEnumerator()
        {
            return subItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One row of the list.
    /// </summary>
    public class GLItem
    {
        public GLItem()
        {
            SubItems = new GLSubItemCollection();
        }

        public GLSubItemCollection SubItems { get; private set; }

        public string Text
        {
            get { return SubItems[0].Text; }
            set { SubItems[0].Text = value; }
        }

        public bool Selected { get; set; }

        public object Tag { get; set; }

        public Color ForeColor { get; set; }
    }

    public class GLColumnCollection : IEnumerable<GLColumn>
    {
        private readonly List<GLColumn> columns = new List<GLColumn>();
        private readonly GlacialList owner;

        public GLColumnCollection(GlacialList owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public GLColumn this[int index]
        {
            get { return columns[index]; }
        }

        public GLColumn this[string name]
        {
            get { return columns.Find(c => c.Name == name); }
        }

        public void Add(GLColumn column)
        {
            columns.Add(column);
            owner.OnContentChanged();
        }

        public void AddRange(GLColumn[] newColumns)
        {
            columns.AddRange(newColumns);
            owner.OnContentChanged();
        }

        public void Insert(int index, GLColumn column)
        {
            columns.Insert(index, column);
            owner.OnContentChanged();
        }

        public void Remove(GLColumn column)
        {
            columns.Remove(column);
            owner.OnContentChanged();
        }

        public int IndexOf(GLColumn column)
        {
            return columns.IndexOf(column);
        }

        public void Clear()
        {
            columns.Clear();
            owner.OnContentChanged();
        }

        public IEnumerator<GLColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GLItemCollection : IEnumerable
    {
        private readonly List<GLItem> items = new List<GLItem>();
        private readonly GlacialList owner;

        public GLItemCollection(GlacialList owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public GLItem this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>
        /// A cell of a column with an embedded progress bar gets its bar when the row is added.
        /// </summary>
        public GLItem Add(GLItem item)
        {
            for (int column = 0; column < owner.Columns.Count; column++)
            {
                if (owner.Columns[column].ActivatedEmbeddedType == GLActivatedEmbeddedTypes.ProgressBar && item.SubItems[column].Control == null)
                    item.SubItems[column].Control = new ProgressBar();
            }
            items.Add(item);
            owner.OnContentChanged();
            return item;
        }

        public void Remove(GLItem item)
        {
            items.Remove(item);
            owner.OnContentChanged();
        }

        public void Clear()
        {
            items.Clear();
            owner.OnContentChanged();
        }

        public int IndexOf(GLItem item)
        {
            return items.IndexOf(item);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>
    /// A list with a header row and rows of cells that may show an image, a check box or an embedded control
    /// (placed over the cell). Clicking a check box cell toggles it; with HoverEvents the mouse resting over the
    /// list raises HoverEvent.
    /// </summary>
    public class GlacialList : Control
    {
        public delegate void HoverEventDelegate(object source, HoverEventArgs e);

        private readonly GLColumnCollection columns;
        private readonly GLItemCollection items;
        private readonly ToolTip hoverTimer = new ToolTip();
        private Point lastMouse = Point.Empty;
        private readonly Timer hover = new Timer { Interval = 600 };

        public GlacialList()
        {
            columns = new GLColumnCollection(this);
            items = new GLItemCollection(this);
            ItemHeight = 18;
            HeaderHeight = 20;
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            hover.Tick += HoverOnTick;
        }

        public event HoverEventDelegate HoverEvent;

        // Appearance and behaviour settings the designers of the lists set (SingleDeviceGlacialList and others).
        public bool AllowColumnResize { get; set; }
        public bool AllowMultiselect { get; set; }
        public Color AlternateBackground { get; set; }
        public bool AlternatingColors { get; set; }
        public bool AutoSizeColumns { get; set; }
        public int AutoSizeCorrection { get; set; }
        public bool BackgroundStretchToFit { get; set; }
        public GLControlStyles ControlStyle { get; set; }
        public bool DisableScrollBars { get; set; }
        public bool FullRowSelect { get; set; }
        public Color GridColor { get; set; }
        public GLGridLineStyles GridLineStyle { get; set; }
        public GLGridLines GridLines { get; set; }
        public GLGridTypes GridTypes { get; set; }
        public bool HeaderVisible { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool HotColumnTracking { get; set; }
        public bool HotItemTracking { get; set; }
        public Color HotTrackingColor { get; set; }
        public bool ItemWordWrap { get; set; }
        public bool RestoreColumnSize { get; set; }
        public bool Selectable { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color SelectionColor { get; set; }
        public string SettingsRelativePath { get; set; }
        public bool ShowBorder { get; set; }
        public bool ShowFocusRect { get; set; }
        public SortTypes SortType { get; set; }
        public Color SuperFlatHeaderColor { get; set; }

        /// <summary>Seconds the mouse rests before a hover event.</summary>
        public int HoverTime
        {
            get { return hover.Interval / 1000; }
            set { hover.Interval = Math.Max(1, value) * 1000; }
        }

        public event ChangedEventHandler ColumnChangedEvent;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual GLColumnCollection Columns
        {
            get { return columns; }
        }

        [Browsable(false)]
        public GLItemCollection Items
        {
            get { return items; }
        }

        public ImageList ImageList { get; set; }

        public bool AutoHeight { get; set; }

        public bool HoverEvents { get; set; }

        public int ItemHeight { get; set; }

        public int HeaderHeight { get; set; }

        internal void OnContentChanged()
        {
            ChangedEventHandler handler = ColumnChangedEvent;
            if (handler != null)
                handler(this, new ChangedEventArgs(ChangedTypes.GeneralInvalidate));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            int x = 0;
            foreach (GLColumn column in columns)
            {
                Rectangle header = new Rectangle(x, 0, Math.Max(column.Width, column.MinWidth), HeaderHeight);
                ControlPaint.DrawButton(graphics, header, ButtonState.Normal);
                TextRenderer.DrawText(graphics, column.Text ?? string.Empty, Font, header, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                x += header.Width;
            }
            for (int row = 0; row < items.Count; row++)
            {
                GLItem item = items[row];
                int y = HeaderHeight + row * ItemHeight;
                x = 0;
                for (int col = 0; col < columns.Count; col++)
                {
                    GLColumn column = columns[col];
                    Rectangle cell = new Rectangle(x, y, Math.Max(column.Width, column.MinWidth), ItemHeight);
                    GLSubItem subItem = item.SubItems[col];
                    int textLeft = cell.Left + 2;
                    if (column.CheckBoxes)
                    {
                        ControlPaint.DrawCheckBox(graphics, new Rectangle(textLeft, cell.Top + 2, 13, 13), subItem.Checked ? ButtonState.Checked : ButtonState.Normal);
                        textLeft += 16;
                    }
                    if (ImageList != null && subItem.ImageIndex >= 0 && subItem.ImageIndex < ImageList.Images.Count)
                    {
                        graphics.DrawImage(ImageList.Images[subItem.ImageIndex], textLeft, cell.Top + 1, 16, 16);
                        textLeft += 18;
                    }
                    if (subItem.Control != null)
                    {
                        if (subItem.Control.Parent != this)
                            Controls.Add(subItem.Control);
                        subItem.Control.Bounds = new Rectangle(textLeft, cell.Top + 1, Math.Max(1, cell.Right - textLeft - 2), cell.Height - 2);
                    }
                    else
                    {
                        Rectangle text = new Rectangle(textLeft, cell.Top, Math.Max(0, cell.Right - textLeft), cell.Height);
                        TextRenderer.DrawText(graphics, subItem.Text ?? string.Empty, Font, text, subItem.ForeColor.IsEmpty ? ForeColor : subItem.ForeColor,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    }
                    x += cell.Width;
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int row, col;
            if (HitTest(e.Location, out row, out col) == GLListRegion.client && row >= 0 && col >= 0 && columns[col].CheckBoxes)
            {
                GLSubItem subItem = items[row].SubItems[col];
                subItem.Checked = !subItem.Checked;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!HoverEvents)
                return;
            lastMouse = e.Location;
            hover.Stop();
            hover.Start();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hover.Dispose();
                hoverTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void HoverOnTick(object sender, EventArgs e)
        {
            hover.Stop();
            int row, col;
            GLListRegion region = HitTest(lastMouse, out row, out col);
            HoverEventDelegate handler = HoverEvent;
            if (handler != null && (region != GLListRegion.client || row >= 0))
                handler(this, new HoverEventArgs(HoverTypes.HoverStart, row, col, region));
        }

        private GLListRegion HitTest(Point point, out int row, out int column)
        {
            row = -1;
            column = -1;
            int x = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                int width = Math.Max(columns[i].Width, columns[i].MinWidth);
                if (point.X >= x && point.X < x + width)
                    column = i;
                x += width;
            }
            if (point.Y < HeaderHeight)
                return GLListRegion.header;
            int index = (point.Y - HeaderHeight) / Math.Max(1, ItemHeight);
            if (index < items.Count)
                row = index;
            return row >= 0 ? GLListRegion.client : GLListRegion.nonclient;
        }
    }
}
