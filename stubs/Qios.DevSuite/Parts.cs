// Stand-in for Qios.DevSuite (Qios ribbon/composite controls): the composite parts (items, groups, menu items,
// images, texts) and the drawing/hit-testing that lays them out inside a hosting control.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Qios.DevSuite.Components
{
    public interface IQPart
    {
    }

    /// <summary>The child parts of an item or control; adding a part makes the owner its parent and repaints.</summary>
    public class QPartCollection : Collection<IQPart>
    {
        private readonly object owner;

        internal QPartCollection(object owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, IQPart item)
        {
            base.InsertItem(index, item);
            var part = item as QCompositeItemBase;
            if (part != null)
                part.ParentOwner = owner;
            QCompositeItemBase.Repaint(owner);
        }

        protected override void RemoveItem(int index)
        {
            var part = this[index] as QCompositeItemBase;
            base.RemoveItem(index);
            if (part != null)
                part.ParentOwner = null;
            QCompositeItemBase.Repaint(owner);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            QCompositeItemBase.Repaint(owner);
        }
    }

    public class QCompositeItemBase : Component, IQPart
    {
        private readonly QPartCollection items;
        private string title = string.Empty;
        private Icon icon;
        private Image image;
        private bool enabled = true;
        private bool visible = true;
        private bool isChecked;

        public QCompositeItemBase()
        {
            items = new QPartCollection(this);
            ColorScheme = new QColorScheme();
            Configuration = new QPartConfiguration();
        }

        public event QCompositeEventHandler ItemActivated;
        public event QCompositeExpandingCancelEventHandler ItemExpanding;

        public QPartCollection Items { get { return items; } }
        public QColorScheme ColorScheme { get; private set; }
        public QPartConfiguration Configuration { get; private set; }
        public QItemStates ItemState { get; private set; }
        public string ToolTipText { get; set; }

        public string Title { get { return title; } set { title = value ?? string.Empty; Repaint(this); } }
        public Icon Icon { get { return icon; } set { icon = value; Repaint(this); } }
        public Image Image { get { return image; } set { image = value; Repaint(this); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Repaint(this); } }
        public bool Visible { get { return visible; } set { visible = value; Repaint(this); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Repaint(this); } }

        /// <summary>The item or control that holds this part.</summary>
        internal object ParentOwner { get; set; }
        internal Rectangle Bounds { get; set; }

        /// <summary>Runs the item as a click does.</summary>
        public void Activate()
        {
            if (!Enabled)
                return;
            ItemState = QItemStates.ItemPressed;
            try
            {
                OnItemActivated(new QCompositeEventArgs(this));
            }
            finally
            {
                ItemState = QItemStates.HotNormal;
            }
        }

        /// <summary>Asks the handlers whether the item may open its drop-down; false if one cancels.</summary>
        internal bool Expand()
        {
            var e = new QCompositeExpandingCancelEventArgs(this);
            OnItemExpanding(e);
            return !e.Cancel;
        }

        protected virtual void OnItemActivated(QCompositeEventArgs e)
        {
            if (ItemActivated != null)
                ItemActivated(this, e);
        }

        protected virtual void OnItemExpanding(QCompositeExpandingCancelEventArgs e)
        {
            if (ItemExpanding != null)
                ItemExpanding(this, e);
        }

        internal static void Repaint(object owner)
        {
            for (int depth = 0; owner != null && depth < 64; depth++)
            {
                var control = owner as Control;
                if (control != null)
                {
                    if (control.IsHandleCreated && !control.IsDisposed)
                        control.Invalidate();
                    return;
                }
                owner = ((QCompositeItemBase)owner).ParentOwner;
            }
        }
    }

    public class QCompositeGroup : QCompositeItemBase
    {
    }

    public class QCompositeMenuItem : QCompositeItemBase
    {
    }

    public class QCompositeResizeItem : QCompositeItemBase
    {
    }

    public class QCompositeText : QCompositeItemBase
    {
    }

    public class QCompositeImage : QCompositeItemBase
    {
    }

    public class QCompositeSeparator : QCompositeItemBase
    {
    }

    /// <summary>Measures, draws and hit-tests parts: groups with a horizontal layout in a row, all else in a column.</summary>
    internal static class QPartPainter
    {
        internal static Size Measure(Graphics g, Font font, QCompositeItemBase part)
        {
            if (part is QCompositeSeparator)
                return new Size(8, 5);
            if (part is QCompositeGroup || part is QCompositeResizeItem)
                return MeasureChildren(g, font, part.Items, part.Configuration.Layout == QCompositeItemLayout.Horizontal);
            if (part is QCompositeImage)
                return part.Image != null ? part.Image.Size : new Size(8, 8);
            int width = 6 + (part.Icon != null || part.Image != null ? 18 : 0) + (int)g.MeasureString(part.Title, font).Width;
            if (part is QCompositeMenuItem && part.Title.Length == 0 && part.Icon == null)
                width = 18;
            return new Size(width, 20);
        }

        internal static Size MeasureChildren(Graphics g, Font font, QPartCollection parts, bool horizontal)
        {
            var size = Size.Empty;
            foreach (IQPart child in parts)
            {
                var part = child as QCompositeItemBase;
                if (part == null || !part.Visible)
                    continue;
                Size childSize = Measure(g, font, part);
                size = horizontal ? new Size(size.Width + childSize.Width, Math.Max(size.Height, childSize.Height))
                                  : new Size(Math.Max(size.Width, childSize.Width), size.Height + childSize.Height);
            }
            return size;
        }

        /// <summary>Places the parts from the given corner; returns the space used.</summary>
        internal static Size Layout(Graphics g, Font font, QPartCollection parts, Point origin, int width, bool horizontal)
        {
            int x = origin.X, y = origin.Y, used = 0;
            foreach (IQPart child in parts)
            {
                var part = child as QCompositeItemBase;
                if (part == null)
                    continue;
                if (!part.Visible)
                {
                    part.Bounds = Rectangle.Empty;
                    continue;
                }
                Size size = Measure(g, font, part);
                if (!horizontal && width > size.Width)
                    size.Width = width;
                part.Bounds = new Rectangle(x, y, size.Width, size.Height);
                if (part is QCompositeGroup || part is QCompositeResizeItem)
                {
                    bool rowLayout = part.Configuration.Layout == QCompositeItemLayout.Horizontal;
                    Layout(g, font, part.Items, new Point(x, y), size.Width, rowLayout);
                    if (rowLayout && part.Configuration.StretchHorizontal)
                        StretchRow(part, size.Width);
                }
                if (horizontal) { x += size.Width; used = Math.Max(used, size.Height); }
                else { y += size.Height; used = Math.Max(used, size.Width); }
            }
            return horizontal ? new Size(x - origin.X, used) : new Size(used, y - origin.Y);
        }

        // Gives the room left in a row to the stretching parts.
        private static void StretchRow(QCompositeItemBase group, int width)
        {
            int used = 0, stretching = 0;
            foreach (IQPart child in group.Items)
            {
                var part = child as QCompositeItemBase;
                if (part == null || !part.Visible) continue;
                used += part.Bounds.Width;
                if (part.Configuration.StretchHorizontal) stretching++;
            }
            if (stretching == 0 || used >= width)
                return;
            int extra = (width - used) / stretching, shift = 0;
            foreach (IQPart child in group.Items)
            {
                var part = child as QCompositeItemBase;
                if (part == null || !part.Visible) continue;
                var bounds = part.Bounds;
                bounds.X += shift;
                if (part.Configuration.StretchHorizontal) { bounds.Width += extra; shift += extra; }
                part.Bounds = bounds;
            }
        }

        internal static void Paint(Graphics g, Font font, QPartCollection parts)
        {
            foreach (IQPart child in parts)
            {
                var part = child as QCompositeItemBase;
                if (part == null || !part.Visible || part.Bounds.IsEmpty)
                    continue;
                Rectangle r = part.Bounds;
                if (part is QCompositeGroup || part is QCompositeResizeItem)
                {
                    Paint(g, font, part.Items);
                    continue;
                }
                if (part is QCompositeSeparator)
                {
                    g.DrawLine(SystemPens.ControlDark, r.Left + 2, r.Top + 2, r.Right - 2, r.Top + 2);
                    continue;
                }
                int x = r.X + 3;
                if (part is QCompositeMenuItem && part.Title.Length == 0 && part.Icon == null)
                {
                    var box = new Rectangle(r.X + 3, r.Y + 3, 13, 13);
                    g.DrawRectangle(SystemPens.Highlight, box);
                    if (part.Checked)
                        g.DrawLines(SystemPens.ControlText, new[] { new Point(box.X + 3, box.Y + 6), new Point(box.X + 5, box.Y + 9), new Point(box.X + 10, box.Y + 3) });
                    continue;
                }
                if (part.Icon != null)
                {
                    g.DrawIcon(part.Icon, new Rectangle(x, r.Y + 2, 16, 16));
                    x += 18;
                }
                else if (part.Image != null)
                {
                    g.DrawImage(part.Image, new Rectangle(x, r.Y + 2, Math.Min(16, part.Image.Width), Math.Min(16, part.Image.Height)));
                    x += 18;
                }
                if (part.Title.Length > 0)
                    TextRenderer.DrawText(g, part.Title, font, new Point(x, r.Y + 3), part.Enabled ? SystemColors.ControlText : SystemColors.GrayText);
            }
        }

        internal static QCompositeItemBase HitTest(QPartCollection parts, Point point)
        {
            foreach (IQPart child in parts)
            {
                var part = child as QCompositeItemBase;
                if (part == null || !part.Visible || !part.Bounds.Contains(point))
                    continue;
                if (part is QCompositeGroup || part is QCompositeResizeItem)
                {
                    var inner = HitTest(part.Items, point);
                    if (inner != null)
                        return inner;
                }
                return part;
            }
            return null;
        }
    }
}
