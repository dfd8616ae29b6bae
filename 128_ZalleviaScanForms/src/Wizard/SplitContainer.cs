namespace Zallevia.Scan.Forms.Wizard
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Split container of the wizard steps that can draw a grip on its splitter.
    /// </summary>
    public class SplitContainer : System.Windows.Forms.SplitContainer
    {
        public bool DrawSplitHandle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DrawSplitHandle)
                return;
            Rectangle r = SplitterRectangle;
            bool vertical = Orientation == Orientation.Vertical;
            int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
            for (int i = -2; i <= 2; i++)
            {
                int x = vertical ? cx - 1 : cx + i * 4 - 1, y = vertical ? cy + i * 4 - 1 : cy - 1;
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, x, y, 2, 2);
            }
        }
    }
}
