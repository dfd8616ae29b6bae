/*
 * Draws a horizontal 280-pixel scale with fixed coloured bands, tick marks, five numeric labels
 * and a downward arrow at AxisSwitchPosition. The band edges are fixed pixel offsets, while the
 * labels come from the bound and range properties, so changing those values changes the text but
 * not where the bands sit. The arrow's x position is derived from AxisSwitchPosition relative to
 * ValueRange and clamped to the scale ends. The properties are plain auto-properties, so new
 * values show only on the next paint. Pens and brushes live as long as the control and are
 * released in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    public partial class AxisSwitchPositionScaleControl : CmmoBaseUserControl
    {
        /// <summary>
        /// Side length of the arrow triangle in pixels; its height comes out at about 17 px,
        /// sqrt(20² − 10²).
        /// </summary>
        private const int ARROW_SIZE = 20;
        /// <summary>
        /// Y of the arrow's flat top edge, above the scale top at y = 5, so the tip reaches y = 19
        /// inside the scale.
        /// </summary>
        private const int ARROW_POSITION_Y = 2;
        /// <summary>
        /// Scale width in pixels; with the 10 px offset used in painting, the scale runs from x =
        /// 10 to x = 290 in the 300 px wide control.
        /// </summary>
        private const int SCALEWIDTH = 280;
        /// <summary>
        /// The four band edges are pixel offsets from the scale start: 70, 84, 196 and 210 are 25
        /// %, 30 %, 70 % and 75 % of 280.
        /// </summary>
        private const int INVALIDBOUNDLOWER = 70;
        private const int CRITICALBOUNDLOWER = 84;
        private const int CRITICALBOUNDHIGHER = 196;
        private const int INVALIDBOUNDHIGHER = 210;

        /// <summary>
        /// Position in the same units as ValueRange: 0 maps to the left end of the scale and
        /// ValueRange to the right end.
        /// </summary>
        public double AxisSwitchPosition { get; set; }

        public double InvalidBoundLowerValue { get; set; }

        public double CriticalBoundLowerValue { get; set; }

        public double CriticalBoundHigherValue { get; set; }

        public double InvalidBoundHigherValue { get; set; }

        /// <summary>
        /// Shown as the right-end label and used as the divisor of the arrow mapping; the middle
        /// label is half of it, rounded to two decimals.
        /// </summary>
        public double ValueRange { get; set; }

        /// <summary>
        /// Maps AxisSwitchPosition onto the 280 px scale, which starts at x = 10, and
        /// clamps it to that range. For a ValueRange of 100, a position of 50 gives
        /// 280 / 100 * 50 + 10 = 150 at any control width.
        /// </summary>
        private int ArrowPositionX
        {
            get
            {
                int offset = 10;
                int scaleWidthMax = SCALEWIDTH + offset;
                int scaleWidthNew = scaleWidthMax - offset;
                // scaleWidthNew is 280 here, and because ValueRange is a double the division is
                // done in floating point before rounding.
                int arrowPosX = (int)Math.Round((scaleWidthNew / ValueRange) * AxisSwitchPosition, 0) + 10;
                // Clamping keeps the arrow on the scale: with ValueRange 100, a position of 120
                // gives 346 and is drawn at 290, and any negative position is drawn at 10.
                if (arrowPosX < offset)
                {
                    arrowPosX = offset;
                }
                else if (arrowPosX > scaleWidthMax)
                {
                    arrowPosX = scaleWidthMax;
                }
                return arrowPosX;
            }
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Pens and brushes are created once by the field initializers, so they are
                // released only here, when disposing is true.
                aterulPen.Dispose();
                canulPen.Dispose();
                sucanulPen.Dispose();
                sucaerulPen.Dispose();
                aterulbrush.Dispose();
                canulbrush.Dispose();
                sucanulbrush.Dispose();
                sucaerulbrush.Dispose();
                arrowBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private readonly Pen aterulPen = new Pen(Color.FromArgb(0, 0, 0), 1);
        private readonly Pen canulPen = new Pen(Color.FromArgb(216, 220, 225), 1);
        private readonly Pen sucanulPen = new Pen(Color.FromArgb(246, 246, 246), 1);
        private readonly Pen sucaerulPen = new Pen(Color.FromArgb(220, 235, 246), 1);

        // defined brushes
        private readonly Brush aterulbrush = new SolidBrush(Color.FromArgb(0, 0, 0)); // Black
        private readonly Brush canulbrush = new SolidBrush(Color.FromArgb(216, 220, 225));
        private readonly Brush sucanulbrush = new SolidBrush(Color.FromArgb(246, 246, 246));
        private readonly Brush sucaerulbrush = new SolidBrush(Color.FromArgb(220, 235, 246));
        private readonly Brush arrowBrush = new SolidBrush(Color.FromArgb(0, 145, 220));

        private System.ComponentModel.IContainer components = null;

        public AxisSwitchPositionScaleControl()
        {
            InitializeComponent();
        }

        public AxisSwitchPositionScaleControl(System.ComponentModel.IContainer container)
        {
            // The control is added to the container before its layout is built, so disposing the
            // container also disposes this control.
            container.Add(this);
            InitializeComponent();
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "AxisSwitchPosition";
        }

        private System.Drawing.Point[] CreateTriangleAtPosition(System.Drawing.Point position, int sideLength)
        {
            // sideLength / 2 is integer division, so an odd side loses half a pixel: 21 gives a =
            // 10.
            double a = sideLength / 2;
            double b = sideLength;
            // Height of an isosceles triangle with legs b and half-base a; for a side of 20 it is
            // sqrt(300) ≈ 17.3.
            double height = Math.Sqrt(b * b - a * a);
            System.Drawing.Point[] triangle = new System.Drawing.Point[3];
            // The tip lies below the base, so the arrow points down onto the scale; its x comes
            // from ArrowPositionX, the same value the paint code passes as position.X.
            triangle[0] = new System.Drawing.Point(ArrowPositionX, (int)Math.Round(position.Y + height, 0));
            triangle[1] = new System.Drawing.Point((int)Math.Round(position.X - a, 0), position.Y);
            triangle[2] = new System.Drawing.Point((int)Math.Round(position.X + a, 0), position.Y);
            return triangle;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Scale, ticks and labels are drawn on a Graphics from CreateGraphics, which this
            // using block disposes; only the arrow is drawn on the Graphics supplied by the paint
            // event.
            using (Graphics g = CreateGraphics())
            {
                int offsetX = 10;
                int offsetY = 5;
                int SCALEHEIGHT = 35;

                // When enabled the full scale is drawn; when disabled only a two-tone empty frame
                // is drawn.
                if (Enabled)
                {
                    // Draw States
                    Rectangle rectCanOut = new Rectangle(offsetX, offsetY, INVALIDBOUNDLOWER, SCALEHEIGHT);
                    // Bands run left to right relative to the scale start: 0–70 grey, 70–84 light
                    // blue, 84–196 near white, 196–210 light blue, 210–280 grey.
                    g.FillRectangle(canulbrush, rectCanOut);
                    g.DrawRectangle(canulPen, rectCanOut);

                    // Each light blue band is 14 px wide, the gap between an invalid edge and the
                    // critical edge next to it.
                    Rectangle rectSucOut = new Rectangle(offsetX + INVALIDBOUNDLOWER, offsetY, 14, SCALEHEIGHT);
                    g.FillRectangle(sucaerulbrush, rectSucOut);
                    g.DrawRectangle(sucaerulPen, rectSucOut);

                    Rectangle rect = new Rectangle(offsetX + CRITICALBOUNDLOWER, offsetY, CRITICALBOUNDHIGHER - CRITICALBOUNDLOWER, SCALEHEIGHT);
                    g.FillRectangle(sucanulbrush, rect);
                    g.DrawRectangle(sucanulPen, rect);

                    Rectangle rectSucUnder = new Rectangle(offsetX + CRITICALBOUNDHIGHER, offsetY, 14, SCALEHEIGHT);
                    g.FillRectangle(sucaerulbrush, rectSucUnder);
                    g.DrawRectangle(sucaerulPen, rectSucUnder);

                    Rectangle rectCanUnder = new Rectangle(offsetX + INVALIDBOUNDHIGHER, offsetY, INVALIDBOUNDLOWER, SCALEHEIGHT);
                    g.FillRectangle(canulbrush, rectCanUnder);
                    g.DrawRectangle(canulPen, rectCanUnder);

                    // Draw full rectangle
                    Rectangle rectFull = new Rectangle(offsetX, offsetY, SCALEWIDTH, SCALEHEIGHT);
                    // The outline is drawn after the bands so it lies on top of their edges.
                    g.DrawRectangle(aterulPen, rectFull);

                    // Draw 0-5-10-15......100 marks
                    for (int i = 5; i < 100; i += 5)
                    {
                        // One tick every 5 % of the width, 19 in all for i = 5 to 95; for i = 25
                        // the x is 10 + 0.25 × 280 = 80, and the int cast truncates any fraction.
                        g.DrawLine(aterulPen, (int)(offsetX + (i / (double)100) * SCALEWIDTH), offsetY + 7, (int)(offsetX + (i / (double)100) * SCALEWIDTH), offsetY + 28); // x, y start point, x, y ennd point
                    }

                    // Draw main marks
                    g.DrawLine(aterulPen, offsetX + INVALIDBOUNDLOWER, offsetY + 3, offsetX + INVALIDBOUNDLOWER, offsetY + 32);
                    // The three long marks at x = 80, 150 and 220 line up with the middle three
                    // labels.
                    g.DrawLine(aterulPen, (int)(offsetX + (SCALEWIDTH / 2.0)), offsetY + 3, (int)(offsetX + (SCALEWIDTH / 2.0)), offsetY + 32);
                    g.DrawLine(aterulPen, offsetX + INVALIDBOUNDHIGHER, offsetY + 3, offsetX + INVALIDBOUNDHIGHER, offsetY + 32);

                    // Render text of main marks
                    Font font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // Each label is centred on its mark by subtracting half its measured width,
                    // and all labels sit at y = 43, 3 px below the scale.
                    PointF pointLeft = new PointF((float)(offsetX - (g.MeasureString("0", font).Width / 2.0)), offsetY + SCALEHEIGHT + 3);
                    PointF pointLeftmedium = new PointF((float)(offsetX + INVALIDBOUNDLOWER - (g.MeasureString(InvalidBoundLowerValue.ToString(CultureInfo.CurrentCulture), font).Width / 2.0)), offsetY + SCALEHEIGHT + 3);
                    PointF pointMedium = new PointF((float)(offsetX + (SCALEWIDTH / 2.0) - (g.MeasureString(Math.Round(ValueRange / 2.0, 2).ToString(CultureInfo.CurrentCulture), font).Width / 2.0)), offsetY + SCALEHEIGHT + 3);
                    PointF pointRightmedium = new PointF((float)(offsetX + INVALIDBOUNDHIGHER - (g.MeasureString(InvalidBoundHigherValue.ToString(CultureInfo.CurrentCulture), font).Width / 2.0)), offsetY + SCALEHEIGHT + 3);
                    
                    float pointRightSize = g.MeasureString(Math.Round(ValueRange, 2).ToString(CultureInfo.InvariantCulture), font).Width;
                    float pointRightX = (float)(offsetX + SCALEWIDTH - pointRightSize / 2.0);
                    // Only the right-end label is kept inside the control: if it would run past
                    // Width it is moved left to end exactly at Width. With Width 300 and a 24 px
                    // label, 278 + 24 = 302 > 300, so it starts at 276.
                    if ((pointRightX + pointRightSize) > Width)
                    {
                        pointRightX = Width - pointRightSize;
                    }
                    PointF pointRight = new PointF(pointRightX, offsetY + SCALEHEIGHT + 3);

                    g.DrawString("0", font, aterulbrush, pointLeft);
                    g.DrawString(InvalidBoundLowerValue.ToString(CultureInfo.CurrentCulture), font, aterulbrush, pointLeftmedium);
                    g.DrawString(Math.Round(ValueRange / 2.0, 2).ToString(CultureInfo.CurrentCulture), font, aterulbrush, pointMedium);
                    g.DrawString(InvalidBoundHigherValue.ToString(CultureInfo.CurrentCulture), font, aterulbrush, pointRightmedium);
                    g.DrawString(Math.Round(ValueRange, 2).ToString(CultureInfo.CurrentCulture), font, aterulbrush, pointRight);
                    // The font is created on every paint and released here after the last
                    // DrawString.
                    font.Dispose();

                    // Draw Arrow
                    System.Drawing.Point[] trianglePoints = CreateTriangleAtPosition(new System.Drawing.Point(ArrowPositionX, ARROW_POSITION_Y), ARROW_SIZE);
                    // Anti-aliasing is set on the event Graphics, so it affects only the arrow.
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.FillPolygon(arrowBrush, trianglePoints);
                }
                else
                {
                    Rectangle rectFull = new Rectangle(offsetX, offsetY, SCALEWIDTH, SCALEHEIGHT);

                    // Each half is Ceiling(35 / 2) = 18 px high: grey on top from y = 5, near
                    // white below from y = 23, with the outline drawn last.
                    g.FillRectangle(canulbrush, new Rectangle(rectFull.X, rectFull.Y, rectFull.Width, (int)Math.Ceiling(rectFull.Height / 2.0)));
                    g.FillRectangle(sucanulbrush, new Rectangle(rectFull.X, rectFull.Y + (int)Math.Ceiling(rectFull.Height / 2.0), rectFull.Width, (int)Math.Ceiling(rectFull.Height / 2.0)));
                    g.DrawRectangle(aterulPen, rectFull);
                }
            }
        }
    }
}
