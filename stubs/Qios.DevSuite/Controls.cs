// Stand-in for Qios.DevSuite (Qios ribbon/composite controls): the floating composite window (a borderless
// drop-down form that draws its parts and closes after a click) and the block progress bar.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Qios.DevSuite.Components
{
    public class QCompositeWindow : Form
    {
        private readonly QPartCollection items;
        private int suspended;

        public QCompositeWindow()
        {
            items = new QPartCollection(this);
            ColorScheme = new QColorScheme();
            CompositeConfiguration = new QPartConfiguration();
            Configuration = new QPartConfiguration();
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = SystemColors.Window;
            DoubleBuffered = true;
        }

        public QPartCollection Items { get { return items; } }
        public QColorScheme ColorScheme { get; private set; }
        public QPartConfiguration CompositeConfiguration { get; private set; }
        public new QPartConfiguration Configuration { get; private set; }

        public void SuspendChangeNotification()
        {
            suspended++;
        }

        public void ResumeChangeNotification(bool notify)
        {
            if (suspended > 0)
                suspended--;
            if (suspended == 0)
                Invalidate();
        }

        /// <summary>Closes the window as a drop-down closes: it is hidden (and kept) unless a Closing handler cancels.</summary>
        public void Close(QFloatingWindowCloseType closeType)
        {
            if (!Visible)
                return;
            var e = new CancelEventArgs();
            OnClosing(e);
            if (e.Cancel)
                return;
            Hide();
            OnClosed(EventArgs.Empty);
        }

        /// <summary>Opens the window below the given screen point, sized to its parts.</summary>
        public void ShowAt(Control owner, Point screenLocation)
        {
            using (Graphics g = CreateGraphics())
            {
                Size content = QPartPainter.MeasureChildren(g, Font, items, false);
                Rectangle screen = Screen.FromPoint(screenLocation).WorkingArea;
                Size = new Size(Math.Max(Width, content.Width + 4), Math.Min(Math.Max(Height, content.Height + 4), screen.Height));
            }
            Location = screenLocation;
            if (!Visible)
                Show(owner == null ? null : owner.FindForm());
            Activate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (suspended > 0)
                return;
            QPartPainter.Layout(e.Graphics, Font, items, new Point(2, 2), ClientSize.Width - 4, false);
            QPartPainter.Paint(e.Graphics, Font, items);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        /// <summary>A click runs the part under the mouse and then asks the window to close.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            QCompositeItemBase part = QPartPainter.HitTest(items, e.Location);
            if (part != null)
                part.Activate();
            Close(QFloatingWindowCloseType.Normal);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close(QFloatingWindowCloseType.Normal);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A close from the system (Alt+F4, owner closing) only hides, as Close(Normal) does.
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing && !e.Cancel)
            {
                e.Cancel = true;
                Close(QFloatingWindowCloseType.Normal);
            }
        }
    }

    /// <summary>Progress bar that fills the range from BottomValue to Value of 0..MaxValue.</summary>
    public class QProgressBar : Control
    {
        private int value, bottomValue, maxValue = 100;

        public QProgressBar()
        {
            DoubleBuffered = true;
            BlockSize = 1;
            ColorScheme = new QColorScheme();
        }

        public QColorScheme ColorScheme { get; private set; }

        public int Value { get { return value; } set { this.value = Math.Max(0, Math.Min(maxValue, value)); Invalidate(); } }
        public int BottomValue { get { return bottomValue; } set { bottomValue = Math.Max(0, value); Invalidate(); } }
        public int MaxValue { get { return maxValue; } set { maxValue = Math.Max(1, value); Invalidate(); } }
        public int BlockSize { get; set; }
        public int BlockMargin { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            r.Inflate(-1, -1);
            int from = r.Width * Math.Min(bottomValue, value) / maxValue;
            int to = r.Width * value / maxValue;
            if (to > from)
                using (var brush = new SolidBrush(ColorScheme.ProgressBarColor1.GetColor(ColorScheme.CurrentTheme ?? "VistaBlack", SystemColors.Highlight)))
                    e.Graphics.FillRectangle(brush, r.X + from, r.Y, to - from, r.Height);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
