/*
 * Draws its text rotated by a quarter turn, reading either bottom to top or top to bottom, chosen
 * by TextDrawMode. Setting Text stores the value and invalidates the control. OnPaint then fills
 * the whole area with BackColor and draws the text in ForeColor and Font. The default size is a
 * tall strip of 24×100.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class VerticalLabel : Control
    {
        private readonly Container _components = new Container();
        /// <summary>
        /// Text is held in this field instead of the base Text, so the base control never sees the
        /// value.
        /// </summary>
        private string _labelText = null;

        [Category("Properties")]
        [Description("Whether the text will be drawn from Bottom or from Top.")]
        public DrawMode TextDrawMode { get; set; } = DrawMode.BottomUp;

        public VerticalLabel()
        {
            CreateControl();

            InitializeComponent();
        }

        [Category("VerticalLabel")]
        [Description("Text is displayed vertically in container.")]
        public override string Text
        {
            get
            {
                return _labelText;
            }

            set
            {
                _labelText = value;
                Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _components?.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color fillColor = BackColor;
            // The pen and brushes are created on every paint and disposed at its end.
            Pen borderPen = new Pen(fillColor, 0);
            SolidBrush fillBrush = new SolidBrush(fillColor);
            SolidBrush textBrush = new SolidBrush(ForeColor);
            base.OnPaint(e);
            float width = Size.Width;
            float height = Size.Height;

            e.Graphics.DrawRectangle(borderPen, 0, 0, width, height);
            e.Graphics.FillRectangle(fillBrush, 0, 0, width, height);
            if (TextDrawMode == DrawMode.BottomUp)
            {  
                float h = height;
                // Moving the origin to the bottom-left corner and rotating 270° makes the text run
                // upward from the bottom edge.
                e.Graphics.TranslateTransform(0, h);
                e.Graphics.RotateTransform(270);
                e.Graphics.DrawString(_labelText, Font, textBrush, 0, 0);
            }
            else  // TextDrawMode == DrawMode.TopDown
            {  
                // Moving the origin to the top-right corner and rotating 90° makes the text run
                // downward along the right edge.
                e.Graphics.TranslateTransform(width, 0);
                e.Graphics.RotateTransform(90);
                // Only this branch uses GenericTypographic, which drops the default padding around
                // the text.
                e.Graphics.DrawString(_labelText, Font, textBrush, 0, 0, StringFormat.GenericTypographic);
            }
            borderPen.Dispose();
            fillBrush.Dispose();
            textBrush.Dispose();
        }

        private void InitializeComponent()
        {
            Size = new Size(24, 100);
        }
    }
}
