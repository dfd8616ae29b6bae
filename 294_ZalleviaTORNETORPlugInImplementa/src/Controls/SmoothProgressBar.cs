// The identification and movement test controls show their progress with it.
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>A progress bar drawn as one solid bar in its colour.</summary>
    public class SmoothProgressBar : Zallevia.EditorSDK.Forms.UserControl
    {
        private int minimum;
        private int maximum = 100;
        private int value;
        private Color progressBarColor = Color.Blue;

        public SmoothProgressBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set
            {
                this.value = value < minimum ? minimum : value > maximum ? maximum : value;
                Invalidate();
            }
        }

        public Color ProgressBarColor
        {
            get { return progressBarColor; }
            set { progressBarColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int range = maximum - minimum;
            int width = range > 0 ? (int)((long)(value - minimum) * ClientSize.Width / range) : 0;
            using (var brush = new SolidBrush(progressBarColor)) e.Graphics.FillRectangle(brush, 0, 0, width, ClientSize.Height);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
        }
    }
}
