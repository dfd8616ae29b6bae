// Stand-in for Qios.DevSuite (Qios ribbon/composite controls): ribbon form, caption, ribbon with tab pages,
// panels and items (large buttons with drop-downs for child items or a custom composite window).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Qios.DevSuite.Components.Ribbon
{
    public class QRibbonForm : Form
    {
        public QRibbonForm()
        {
            ColorScheme = new QColorScheme();
        }

        public QColorScheme ColorScheme { get; private set; }
    }

    public class QRibbonApplicationButton : QCompositeItemBase
    {
        public Image ForegroundImage { get; set; }
    }

    public class QRibbonLaunchBar : QCompositeItemBase
    {
    }

    public class QRibbonItem : QCompositeItemBase
    {
        /// <summary>The drop-down entries: the item's own parts.</summary>
        public QPartCollection ChildItems { get { return Items; } }
        public QCompositeWindow CustomChildWindow { get; set; }
        public Shortcut Shortcut { get; set; }

        internal bool HasDropDown { get { return CustomChildWindow != null || Items.Count > 0; } }
    }

    public class QRibbonPanel : QCompositeItemBase
    {
    }

    /// <summary>Caption bar: application button, launch bar items and the form's title.</summary>
    public class QRibbonCaption : Control, ISupportInitialize
    {
        private Form form;

        public QRibbonCaption()
        {
            ColorScheme = new QColorScheme();
            Configuration = new QPartConfiguration();
            Dock = DockStyle.Top;
            Height = 28;
            DoubleBuffered = true;
        }

        public QColorScheme ColorScheme { get; private set; }
        public QPartConfiguration Configuration { get; private set; }
        public QRibbonApplicationButton ApplicationButton { get; set; }
        public QRibbonLaunchBar LaunchBar { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (form != null)
                form.TextChanged -= FormTextChanged;
            form = FindForm();
            if (form != null)
                form.TextChanged += FormTextChanged;
        }

        private void FormTextChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private IEnumerable<KeyValuePair<Rectangle, QCompositeItemBase>> Buttons()
        {
            int x = 2;
            if (ApplicationButton != null)
            {
                yield return new KeyValuePair<Rectangle, QCompositeItemBase>(new Rectangle(x, 2, 24, 24), ApplicationButton);
                x += 28;
            }
            if (LaunchBar != null)
            {
                foreach (IQPart part in LaunchBar.Items)
                {
                    var item = part as QCompositeItemBase;
                    if (item == null || !item.Visible) continue;
                    yield return new KeyValuePair<Rectangle, QCompositeItemBase>(new Rectangle(x, 6, 16, 16), item);
                    x += 20;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int right = 4;
            foreach (var button in Buttons())
            {
                if (button.Value == ApplicationButton && ApplicationButton.ForegroundImage != null)
                    e.Graphics.DrawImage(ApplicationButton.ForegroundImage, button.Key);
                else if (button.Value.Icon != null)
                    e.Graphics.DrawIcon(button.Value.Icon, button.Key);
                else
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, button.Key);
                right = button.Key.Right + 8;
            }
            string text = form != null ? form.Text : Text;
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(right, 0, Width - right, Height), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            foreach (var button in Buttons())
            {
                if (button.Key.Contains(e.Location))
                {
                    button.Value.Activate();
                    return;
                }
            }
        }
    }

    /// <summary>Ribbon: a strip of page tabs (in ButtonOrder) above the active page.</summary>
    public class QRibbon : Control, ISupportInitialize
    {
        private const int StripHeight = 24;
        private QRibbonPage activePage;

        public QRibbon()
        {
            ColorScheme = new QColorScheme();
            TabStripConfiguration = new QPartConfiguration();
            DoubleBuffered = true;
        }

        public QColorScheme ColorScheme { get; private set; }
        public QPartConfiguration TabStripConfiguration { get; private set; }
        public QImageAlign BackgroundImageAlign { get; set; }
        public Point BackgroundImageOffset { get; set; }
        public Guid PersistGuid { get; set; }

        public QRibbonPage ActiveTabPage
        {
            get { return activePage; }
            set
            {
                activePage = value;
                foreach (Control control in Controls)
                    control.Visible = control == activePage;
                PerformLayout();
                Invalidate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private List<QRibbonPage> Pages()
        {
            var pages = new List<QRibbonPage>();
            foreach (Control control in Controls)
            {
                var page = control as QRibbonPage;
                if (page != null) pages.Add(page);
            }
            pages.Sort((a, b) => a.ButtonOrder.CompareTo(b.ButtonOrder));
            return pages;
        }

        private IEnumerable<KeyValuePair<Rectangle, QRibbonPage>> Tabs(Graphics g)
        {
            int x = 6;
            foreach (QRibbonPage page in Pages())
            {
                int width = (int)g.MeasureString(page.Text, Font).Width + 16;
                yield return new KeyValuePair<Rectangle, QRibbonPage>(new Rectangle(x, 2, width, StripHeight - 2), page);
                x += width + 2;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (activePage == null && e.Control is QRibbonPage)
                activePage = (QRibbonPage)e.Control;
            e.Control.Visible = e.Control == activePage;
            e.Control.TextChanged += (sender, args) => Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (Control control in Controls)
                control.SetBounds(0, StripHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - StripHeight));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (BackgroundImage != null)
                e.Graphics.DrawImage(BackgroundImage, new Rectangle(new Point(Math.Max(0, ClientSize.Width - BackgroundImage.Width) + BackgroundImageOffset.X, BackgroundImageOffset.Y), BackgroundImage.Size));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var tab in Tabs(e.Graphics))
            {
                if (tab.Value == activePage)
                    e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, tab.Key);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, tab.Key);
                TextRenderer.DrawText(e.Graphics, tab.Value.Text, Font, tab.Key, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            using (Graphics g = CreateGraphics())
            {
                foreach (var tab in Tabs(g))
                {
                    if (tab.Key.Contains(e.Location))
                    {
                        ActiveTabPage = tab.Value;
                        return;
                    }
                }
            }
        }

        /// <summary>An item's Shortcut runs the item.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (QRibbonPage page in Pages())
            {
                foreach (IQPart panel in page.Items)
                {
                    var ribbonPanel = panel as QCompositeItemBase;
                    if (ribbonPanel == null) continue;
                    foreach (IQPart part in ribbonPanel.Items)
                    {
                        var item = part as QRibbonItem;
                        if (item != null && item.Shortcut != Shortcut.None && (Keys)item.Shortcut == keyData)
                        {
                            item.Activate();
                            return true;
                        }
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>Ribbon page: its panels side by side, each item a large button; items with child items drop down.</summary>
    public class QRibbonPage : Control, ISupportInitialize
    {
        private const int ItemMinWidth = 52;
        private readonly QPartCollection items;
        private readonly ToolTip toolTip = new ToolTip();
        private QCompositeItemBase hovered;

        public QRibbonPage()
        {
            items = new QPartCollection(this);
            DoubleBuffered = true;
        }

        public QPartCollection Items { get { return items; } }
        public int ButtonOrder { get; set; }
        public Guid PersistGuid { get; set; }
        public string ToolTipText { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        private void Arrange(Graphics g)
        {
            int x = 4, bottom = Math.Max(40, Height - 4);
            foreach (IQPart part in items)
            {
                var panel = part as QRibbonPanel;
                if (panel == null || !panel.Visible)
                    continue;
                int start = x;
                x += 4;
                foreach (IQPart child in panel.Items)
                {
                    var item = child as QCompositeItemBase;
                    if (item == null || !item.Visible)
                    {
                        if (item != null) item.Bounds = Rectangle.Empty;
                        continue;
                    }
                    int width = Math.Max(ItemMinWidth, (int)g.MeasureString(item.Title, Font).Width + 10);
                    item.Bounds = new Rectangle(x, 4, width, bottom - 22);
                    x += width + 2;
                }
                bool caption = panel.Configuration.CaptionConfiguration.Visible != QTristateBool.False;
                int titleWidth = caption ? (int)g.MeasureString(panel.Title, Font).Width + 12 : 0;
                x = Math.Max(x + 2, start + titleWidth);
                panel.Bounds = new Rectangle(start, 2, x - start, bottom);
                x += 4;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Arrange(g);
            foreach (IQPart part in items)
            {
                var panel = part as QRibbonPanel;
                if (panel == null || !panel.Visible)
                    continue;
                g.DrawRectangle(SystemPens.ControlDark, panel.Bounds);
                if (panel.Configuration.CaptionConfiguration.Visible != QTristateBool.False)
                    TextRenderer.DrawText(g, panel.Title, Font, new Rectangle(panel.Bounds.X, panel.Bounds.Bottom - 18, panel.Bounds.Width, 16), SystemColors.GrayText, TextFormatFlags.HorizontalCenter);
                foreach (IQPart child in panel.Items)
                {
                    var item = child as QCompositeItemBase;
                    if (item == null || !item.Visible || item.Bounds.IsEmpty)
                        continue;
                    Rectangle r = item.Bounds;
                    if (item == hovered && item.Enabled)
                        g.FillRectangle(SystemBrushes.ControlLight, r);
                    if (item.Checked)
                        g.DrawRectangle(SystemPens.Highlight, r.X, r.Y, r.Width - 1, r.Height - 1);
                    if (item.Icon != null)
                    {
                        var iconRect = new Rectangle(r.X + (r.Width - 32) / 2, r.Y + 2, 32, 32);
                        if (item.Enabled)
                            g.DrawIcon(item.Icon, iconRect);
                        else
                            using (Bitmap bitmap = item.Icon.ToBitmap())
                                ControlPaint.DrawImageDisabled(g, bitmap, iconRect.X, iconRect.Y, BackColor);
                    }
                    string title = item.Title + (item is QRibbonItem && ((QRibbonItem)item).HasDropDown ? " \u25BE" : string.Empty);
                    TextRenderer.DrawText(g, title, Font, new Rectangle(r.X, r.Y + 36, r.Width, r.Height - 36), item.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                }
            }
        }

        private QCompositeItemBase ItemAt(Point point)
        {
            foreach (IQPart part in items)
            {
                var panel = part as QRibbonPanel;
                if (panel == null || !panel.Visible)
                    continue;
                foreach (IQPart child in panel.Items)
                {
                    var item = child as QCompositeItemBase;
                    if (item != null && item.Visible && item.Bounds.Contains(point))
                        return item;
                }
            }
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            QCompositeItemBase item = ItemAt(e.Location);
            if (item != hovered)
            {
                hovered = item;
                toolTip.SetToolTip(this, item != null ? item.ToolTipText : null);
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovered = null;
            Invalidate();
        }

        /// <summary>
        /// A click runs the item; on an item with a drop-down it opens the drop-down instead (with DropDownSeparated
        /// only below the icon).
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            QCompositeItemBase item = ItemAt(e.Location);
            if (item == null || !item.Enabled || e.Button != MouseButtons.Left)
                return;
            var ribbonItem = item as QRibbonItem;
            if (ribbonItem != null && ribbonItem.HasDropDown && (!item.Configuration.DropDownSeparated || e.Y > item.Bounds.Y + 36))
            {
                if (!item.Expand())
                    return;
                Point below = PointToScreen(new Point(item.Bounds.X, item.Bounds.Bottom));
                if (ribbonItem.CustomChildWindow != null)
                    ribbonItem.CustomChildWindow.ShowAt(this, below);
                else
                    DropDown(ribbonItem).Show(below);
                return;
            }
            item.Activate();
        }

        private ContextMenuStrip DropDown(QRibbonItem ribbonItem)
        {
            var menu = new ContextMenuStrip();
            foreach (IQPart part in ribbonItem.ChildItems)
            {
                var child = part as QCompositeItemBase;
                if (child == null || !child.Visible)
                    continue;
                var entry = new ToolStripMenuItem(child.Title, child.Icon != null ? child.Icon.ToBitmap() : null) { Checked = child.Checked, Enabled = child.Enabled, ToolTipText = child.ToolTipText };
                QCompositeItemBase target = child;
                entry.Click += (sender, args) => target.Activate();
                menu.Items.Add(entry);
            }
            menu.Closed += (sender, args) => BeginInvoke(new MethodInvoker(menu.Dispose));
            return menu;
        }
    }
}
