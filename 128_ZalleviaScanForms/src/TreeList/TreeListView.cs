using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Scan.Forms.Internet;
using Zallevia.Scan.Services.InternetUpdate;

namespace Zallevia.Scan.Forms.TreeList
{
    /// <summary>
    /// A column of the tree list: field name, caption and width (AutoSize: the last auto-size column takes the rest of the width).
    /// </summary>
    public class TreeListColumn
    {
        public TreeListColumn(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = 100;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool AutoSize { get; set; }
        public int AutoSizeMinSize { get; set; }
        public int Index { get; internal set; }

        /// <summary>How the column's cells are drawn (text alignment).</summary>
        public CellFormat CellFormat { get; } = new CellFormat();
    }

    public class CellFormat
    {
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        private readonly TreeListView owner;

        public TreeListColumnCollection(TreeListView owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<TreeListColumn> columns)
        {
            base.AddRange(columns);
            for (int i = 0; i < Count; i++)
                this[i].Index = i;
            owner.Invalidate();
        }

        /// <summary>Column widths changed: the columns are laid out again.</summary>
        public void RecalcVisibleColumsRect()
        {
            owner.Invalidate();
        }
    }

    /// <summary>A row of the tree list: one value per column, child rows, expanded state and an image index.</summary>
    public class Node
    {
        private readonly object[] data;

        public Node(params object[] data)
        {
            this.data = data ?? new object[0];
            Nodes = new NodeCollection(this);
            ImageId = -1;
        }

        public object this[int column]
        {
            get { return column < data.Length ? data[column] : null; }
            set { if (column < data.Length) data[column] = value; }
        }

        public NodeCollection Nodes { get; private set; }
        public Node Parent { get; internal set; }
        public bool Expanded { get; set; }
        public int ImageId { get; set; }
        public object Tag { get; set; }

        public void Expand()
        {
            Expanded = true;
        }

        public void Collapse()
        {
            Expanded = false;
        }
    }

    public class NodeCollection : IEnumerable<Node>
    {
        private readonly List<Node> nodes = new List<Node>();
        private readonly Node owner;

        public NodeCollection(Node owner)
        {
            this.owner = owner;
        }

        internal event EventHandler Changed;

        public int Count
        {
            get { return nodes.Count; }
        }

        public Node this[int index]
        {
            get { return nodes[index]; }
        }

        public void Add(Node node)
        {
            node.Parent = owner;
            nodes.Add(node);
            OnChanged();
        }

        public void Clear()
        {
            nodes.Clear();
            OnChanged();
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Owner-drawn tree list of the internet firmware update: a header row, then the visible rows (children of expanded rows,
    /// indented). A click on the first column's +/- expands/collapses, on the favorite column of a device type row toggles its
    /// favorite flag (FavoriteChanged), on a file row's check box toggles Checked; the column values are the node's data, the
    /// state column shows Images[ImageId] and the progress column a bar of the file row's Progress. Hovering a cell reports
    /// MouseHoverChanged(column, row, node).
    /// </summary>
    public class TreeListView : Control, ISupportInitialize
    {
        private const int Indent = 16;
        private const int FavoriteColumn = 1;
        private const int StateColumn = 2;
        private const int ProgressColumn = 5;
        private int hoverColumn = -1;
        private int hoverRow = -1;

        public TreeListView()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new NodeCollection(null);
            Nodes.Changed += (s, e) => Invalidate();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        public event TreeViewEventHandler AfterSelect;
        public event NotifyDeviceFavoriteHandler FavoriteChanged;
        public event MouseHoverHandler MouseHoverChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListColumnCollection Columns { get; private set; }

        [Browsable(false)]
        public NodeCollection Nodes { get; private set; }

        public ImageList Images { get; set; }

        public bool MultiSelect { get; set; }

        [Browsable(false)]
        public Node FocusedNode { get; set; }

        private int RowHeight
        {
            get { return Math.Max(Font.Height + 4, 18); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public HitInfo CalcColumnHit(Point point)
        {
            HitInfo hitInfo = new HitInfo();
            int column = ColumnAt(point.X);
            if (column >= 0)
                hitInfo.Column = Columns[column];
            if (point.Y < RowHeight)
            {
                hitInfo.HitType = HitInfo.eHitType.kColumnHeader;
                if (column >= 0 && Math.Abs(point.X - ColumnLeft(column) - ColumnWidth(column)) <= 2)
                    hitInfo.HitType |= HitInfo.eHitType.kColumnHeaderResize;
            }
            return hitInfo;
        }

        public List<Node> GetVisibleNodes()
        {
            List<Node> visible = new List<Node>();
            AddVisible(Nodes, visible);
            return visible;
        }

        private static void AddVisible(NodeCollection nodes, List<Node> visible)
        {
            foreach (Node node in nodes)
            {
                visible.Add(node);
                if (node.Expanded)
                    AddVisible(node.Nodes, visible);
            }
        }

        private static int Level(Node node)
        {
            int level = 0;
            for (Node parent = node.Parent; parent != null; parent = parent.Parent)
                level++;
            return level;
        }

        private int ColumnLeft(int column)
        {
            int left = 0;
            for (int i = 0; i < column; i++)
                left += ColumnWidth(i);
            return left;
        }

        private int ColumnWidth(int column)
        {
            TreeListColumn c = Columns[column];
            if (c.AutoSize && column == Columns.Count - 1)
                return Math.Max(c.AutoSizeMinSize, ClientSize.Width - ColumnLeft(column));
            return c.Width;
        }

        private int ColumnAt(int x)
        {
            int left = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                left += ColumnWidth(i);
                if (x < left)
                    return i;
            }
            return -1;
        }

        private Node NodeAt(int y, out int row)
        {
            row = y / RowHeight - 1;
            List<Node> visible = GetVisibleNodes();
            return row >= 0 && row < visible.Count ? visible[row] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int rowHeight = RowHeight;
            for (int c = 0; c < Columns.Count; c++)
            {
                Rectangle header = new Rectangle(ColumnLeft(c), 0, ColumnWidth(c), rowHeight);
                g.FillRectangle(SystemBrushes.Control, header);
                g.DrawRectangle(SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1);
                TextRenderer.DrawText(g, Columns[c].Caption, Font, header, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            List<Node> visible = GetVisibleNodes();
            for (int r = 0; r < visible.Count; r++)
            {
                Node node = visible[r];
                int top = (r + 1) * rowHeight;
                if (node == FocusedNode)
                    g.FillRectangle(SystemBrushes.Highlight, 0, top, ClientSize.Width, rowHeight);
                Color textColor = node == FocusedNode ? SystemColors.HighlightText : ForeColor;
                for (int c = 0; c < Columns.Count; c++)
                {
                    Rectangle cell = new Rectangle(ColumnLeft(c), top, ColumnWidth(c), rowHeight);
                    if (c == 0)
                        DrawFirstCell(g, node, cell, textColor);
                    else
                        DrawCell(g, node, c, cell, textColor);
                }
            }
        }

        private void DrawFirstCell(Graphics g, Node node, Rectangle cell, Color textColor)
        {
            int x = cell.X + Level(node) * Indent;
            if (node.Nodes.Count > 0)
            {
                Rectangle box = new Rectangle(x + 3, cell.Y + (cell.Height - 9) / 2, 8, 8);
                g.DrawRectangle(SystemPens.ControlDark, box);
                g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                if (!node.Expanded)
                    g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
            }
            x += Indent;
            InternetDeviceFirmwareFileNode fileNode = node as InternetDeviceFirmwareFileNode;
            if (fileNode != null && fileNode.ShowCheckBox)
            {
                ControlPaint.DrawCheckBox(g, x, cell.Y + (cell.Height - 13) / 2, 13, 13,
                    (fileNode.Checked ? ButtonState.Checked : ButtonState.Normal) | (fileNode.Enabled ? ButtonState.Normal : ButtonState.Inactive));
                x += 16;
            }
            TextRenderer.DrawText(g, Convert.ToString(node[0]), Font, new Rectangle(x, cell.Y, Math.Max(0, cell.Right - x), cell.Height), textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private void DrawCell(Graphics g, Node node, int column, Rectangle cell, Color textColor)
        {
            InternetDeviceTypeNode deviceTypeNode = node as InternetDeviceTypeNode;
            InternetDeviceFirmwareFileNode fileNode = node as InternetDeviceFirmwareFileNode;
            if (column == FavoriteColumn && deviceTypeNode != null)
            {
                ControlPaint.DrawCheckBox(g, cell.X + (cell.Width - 13) / 2, cell.Y + (cell.Height - 13) / 2, 13, 13, deviceTypeNode.IsFavorite ? ButtonState.Checked : ButtonState.Normal);
                return;
            }
            if (column == StateColumn && Images != null && node.ImageId >= 0 && node.ImageId < Images.Images.Count)
            {
                Images.Draw(g, cell.X + 2, cell.Y + (cell.Height - Images.ImageSize.Height) / 2, node.ImageId);
                cell = new Rectangle(cell.X + Images.ImageSize.Width + 4, cell.Y, Math.Max(0, cell.Width - Images.ImageSize.Width - 4), cell.Height);
            }
            if (column == ProgressColumn && fileNode != null && fileNode.Progress > 0)
            {
                Rectangle bar = new Rectangle(cell.X + 2, cell.Y + 3, cell.Width - 5, cell.Height - 7);
                g.DrawRectangle(SystemPens.ControlDark, bar);
                g.FillRectangle(Brushes.ForestGreen, bar.X + 1, bar.Y + 1, (int)((bar.Width - 1) * Math.Min(100.0, fileNode.Progress) / 100.0), bar.Height - 1);
                return;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            ContentAlignment alignment = Columns[column].CellFormat.TextAlignment;
            if (alignment == ContentAlignment.MiddleCenter || alignment == ContentAlignment.TopCenter || alignment == ContentAlignment.BottomCenter)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (alignment == ContentAlignment.MiddleRight || alignment == ContentAlignment.TopRight || alignment == ContentAlignment.BottomRight)
                flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, Convert.ToString(node[column]), Font, cell, textColor, flags);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int row;
            Node node = NodeAt(e.Y, out row);
            if (node == null)
                return;
            int column = ColumnAt(e.X);
            int x = ColumnLeft(0) + Level(node) * Indent;
            if (column == 0 && e.X < x + Indent && node.Nodes.Count > 0)
                node.Expanded = !node.Expanded;
            else if (e.Button == MouseButtons.Left)
            {
                InternetDeviceTypeNode deviceTypeNode = node as InternetDeviceTypeNode;
                InternetDeviceFirmwareFileNode fileNode = node as InternetDeviceFirmwareFileNode;
                if (column == FavoriteColumn && deviceTypeNode != null)
                {
                    deviceTypeNode.IsFavorite = !deviceTypeNode.IsFavorite;
                    if (FavoriteChanged != null)
                        FavoriteChanged(deviceTypeNode.DeviceType, deviceTypeNode.IsFavorite);
                }
                else if (column == 0 && fileNode != null && fileNode.ShowCheckBox && fileNode.Enabled && e.X >= x + Indent && e.X < x + Indent + 16)
                    fileNode.Checked = !fileNode.Checked;
            }
            if (FocusedNode != node)
            {
                FocusedNode = node;
                if (AfterSelect != null)
                    AfterSelect(this, new TreeViewEventArgs(null, TreeViewAction.ByMouse));
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int row;
            Node node = NodeAt(e.Y, out row);
            int column = ColumnAt(e.X);
            if (node == null)
                row = -1;
            if (column == hoverColumn && row == hoverRow)
                return;
            hoverColumn = column;
            hoverRow = row;
            if (MouseHoverChanged != null && node != null)
                MouseHoverChanged(column, row, node);
        }
    }
}
