/*
 * Draws a horizontal scale for the homing switch position, split into an invalid, critical, OK,
 * critical and invalid band, with tick marks, value labels and an arrow marking the position. The
 * pixel layout is fixed by constants, while the label texts and the arrow position come from the
 * public value properties, which the parent control sets before it calls Invalidate. OnPaint draws
 * the full scale while the control is enabled and a plain two-tone bar otherwise. The pens and
 * brushes are created once per instance and released in Dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// Scale-like representation of the distance between index pulse and external stop
    /// </summary>
    public class HomingSwitchPositionScaleControl : CmmoBaseUserControl
    {
        /// <summary>
        /// Side length in pixels of the position arrow triangle.
        /// </summary>
        private const Int32 ARROW_SIZE = 20;

        /// <summary>
        /// Y coordinate of the arrow base, above the scale's top border at 5.
        /// </summary>
        private const Int32 ARROW_POSITION_Y = 2;

        /// <summary>
        /// Pixel width of the scale; the band constants below are fixed fractions of it.
        /// </summary>
        private const Int32 SCALEWIDTH = 280;

        /// <summary>
        /// 25 percent of 280 pixels, matching the parent's lower invalid bound at 0.25 of the
        /// range.
        /// </summary>
        private const Int32 INVALIDBOUNDLOWER = 70;

        /// <summary>
        /// 30 percent of 280 pixels, the lower critical bound.
        /// </summary>
        private const Int32 CRITICALBOUNDLOWER = 84;

        /// <summary>
        /// 70 percent of 280 pixels, the upper critical bound.
        /// </summary>
        private const Int32 CRITICALBOUNDHIGHER = 196;

        /// <summary>
        /// 75 percent of 280 pixels, the upper invalid bound.
        /// </summary>
        private const Int32 INVALIDBOUNDHIGHER = 210;

        /// <summary>
        /// Gets or sets the homing switch position.
        /// </summary>
        public Double HomingSwitchPosition { get; set; }

        /// <summary>
        /// Gets or sets the lower invalid bound value.
        /// </summary>
        public Double InvalidBoundLowerValue { get; set; }

        /// <summary>
        /// Gets or sets the lower critical bound value.
        /// </summary>
        public Double CriticalBoundLowerValue { get; set; }

        /// <summary>
        /// Gets or sets the higher critical bound value.
        /// </summary>
        public Double CriticalBoundHigherValue { get; set; }

        /// <summary>
        /// Gets or sets the higher invalid bound value.
        /// </summary>
        public Double InvalidBoundHigherValue { get; set; }

        /// <summary>
        /// Gets or sets the value range.
        /// </summary>
        public Double ValueRange { get; set; }

        /// <summary>
        /// Gets the arrow position X.
        /// </summary>
        /// <value>The arrow position X.</value>
        private Int32 ArrowPositionX {
            // Maps HomingSwitchPosition linearly from 0..ValueRange onto 10..10+SCALEWIDTH and
            // clamps to that span. With ValueRange 360, a position of 180 gives 280 / 360 *
            // 180 + 10 = 150.
            get {
                // hidden by border pixel
                Int32 lower = 10;
                // The span follows SCALEWIDTH so the arrow matches the drawn scale at any width.
                Int32 upper = lower + SCALEWIDTH;
                // The difference always equals SCALEWIDTH, so the mapping spreads the range over
                // the scale's full pixel width.
                Int32 diff = upper - lower;

                // add lower for moving the scaling
                Int32 result = (Int32)Math.Round(diff / ValueRange * HomingSwitchPosition, 0) + 10;

                // The clamp keeps the arrow on the scale for positions below 0 or above
                // ValueRange; a position of 432 with range 360 maps to 346 and is held at 290.
                if (result < lower) {
                    result = lower;
                } else if (result > upper) {
                    result = upper;
                }

                return result;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            // Pens and brushes are released only for managed disposal, since they are managed
            // wrappers.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }

                // The drawing objects are readonly fields created with the instance, so they are
                // disposed here and not after each paint.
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

        /// <summary>
        /// Builds a downward-pointing triangle whose flat side lies on position.Y and whose tip
        /// sits below it.
        /// </summary>
        private Point[] CreateTriangleAtPosition(Point position, Int32 sideLength)
        {
            // Integer division: a side of 20 gives 10, and an odd side such as 21 also gives 10.
            Double halfside = sideLength / 2;
            Double side = sideLength;
            // Height of an equilateral triangle: with side 20 this is the square root of 300,
            // about 17.32.
            Double height = Math.Sqrt(side * side - halfside * halfside);

            // The tip takes ArrowPositionX directly, which matches position.X in the only call
            // from OnPaint. With Y 2 the tip lands at y 19 and the base corners at x minus and
            // plus 10.
            Point[] result = {
                new Point(ArrowPositionX, (Int32)Math.Round(position.Y + height, 0)),
                new Point((Int32)Math.Round(position.X - halfside, 0), position.Y),
                new Point((Int32)Math.Round(position.X + halfside, 0), position.Y)
            };
            return result;
        }

        /// <summary>
        /// Outline pen used for the scale frame, the tick marks and the longer marks.
        /// </summary>
        private readonly Pen aterulPen = new Pen(Color.FromArgb(0, 0, 0), 1);
        /// <summary>
        /// Frame pen for the two outer invalid bands, matching canulbrush.
        /// </summary>
        private readonly Pen canulPen = new Pen(Color.FromArgb(216, 220, 225), 1);
        /// <summary>
        /// Frame pen for the middle OK band.
        /// </summary>
        private readonly Pen sucanulPen = new Pen(Color.FromArgb(246, 246, 246), 1);
        /// <summary>
        /// Frame pen for the two critical bands.
        /// </summary>
        private readonly Pen sucaerulPen = new Pen(Color.FromArgb(220, 235, 246), 1);

        /// <summary>
        /// Used for the label text.
        /// </summary>
        private readonly Brush aterulbrush = new SolidBrush(Color.FromArgb(0, 0, 0));
        /// <summary>
        /// Fill for the outer invalid bands, and for the top half of the scale when disabled.
        /// </summary>
        private readonly Brush canulbrush = new SolidBrush(Color.FromArgb(216, 220, 225));
        /// <summary>
        /// Fill for the OK band, and for the bottom half of the scale when disabled.
        /// </summary>
        private readonly Brush sucanulbrush = new SolidBrush(Color.FromArgb(246, 246, 246));
        /// <summary>
        /// Fill for the two critical bands.
        /// </summary>
        private readonly Brush sucaerulbrush = new SolidBrush(Color.FromArgb(220, 235, 246));

        /// <summary>
        /// Fill for the position arrow.
        /// </summary>
        private readonly Brush arrowBrush = new SolidBrush(Color.FromArgb(0, 145, 220));

        /// <summary>
        /// Container-Ptr
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="HomingSwitchPositionScaleControl"/> class.
        /// </summary>
        public HomingSwitchPositionScaleControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HomingSwitchPositionScaleControl"/> class.
        /// </summary>
        /// <param name="container">The container to add this control.</param>
        public HomingSwitchPositionScaleControl(IContainer container)
        {
            // Adding itself to the container first lets the container's owner dispose this
            // control; the parent control uses this constructor with its own components.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Sets the help info.
        /// </summary>
        protected override void SetupHelp()
        {
            // Sets the same help file name the parent control assigns to this control's HelpInfo.
            base.HelpInfo.HelpFile = "HomingSwitchPosition";
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
        /// draws own control's design
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The bands, ticks and labels are drawn through a Graphics object from CreateGraphics,
            // which the using block disposes; only the arrow goes through e.Graphics.
            using (Graphics g = CreateGraphics()) {
                const Int32 POS_LEFTBORDER = 10;
                const Int32 POS_TOPBORDER = 5;
                const Int32 SCALEHEIGHT = 35;

                Rectangle regionLowInvalid;
                Rectangle regionLowCritical;

                Rectangle regionOk;

                Rectangle regionHighCritical;
                Rectangle regionHighInvalid;
                Rectangle fullScaling;

                // Enabled is the inherited property, so disabling the parent's group box also
                // makes this read false and switches to the plain bar.
                if (Enabled) {
                    //######################### REGION LEFT ############################

                    regionLowInvalid = new Rectangle(POS_LEFTBORDER, POS_TOPBORDER, INVALIDBOUNDLOWER, SCALEHEIGHT);
                    // Left invalid band from x 10 to 80.
                    g.FillRectangle(canulbrush, regionLowInvalid);
                    g.DrawRectangle(canulPen, regionLowInvalid);

                    // Width 14 is CRITICALBOUNDLOWER minus INVALIDBOUNDLOWER, spanning x 80 to 94.
                    regionLowCritical = new Rectangle(POS_LEFTBORDER + INVALIDBOUNDLOWER, POS_TOPBORDER, (Int32)14, SCALEHEIGHT);
                    g.FillRectangle(sucaerulbrush, regionLowCritical);
                    g.DrawRectangle(sucaerulPen, regionLowCritical);

                    //######################### OK-REGION ############################

                    regionOk = new Rectangle(POS_LEFTBORDER + CRITICALBOUNDLOWER, POS_TOPBORDER, (Int32)112, SCALEHEIGHT);
                    // The OK band starts at x 94 and is 112 wide, ending at x 206 where the upper
                    // critical band begins.
                    g.FillRectangle(sucanulbrush, regionOk);
                    g.DrawRectangle(sucanulPen, regionOk);

                    //#################### REGION RIGHT #############################

                    regionHighCritical = new Rectangle(POS_LEFTBORDER + CRITICALBOUNDHIGHER, POS_TOPBORDER, (Int32)14, SCALEHEIGHT);
                    // Upper critical band from x 206 to 220, again 14 pixels wide.
                    g.FillRectangle(sucaerulbrush, regionHighCritical);
                    g.DrawRectangle(sucaerulPen, regionHighCritical);

                    regionHighInvalid = new Rectangle(POS_LEFTBORDER + INVALIDBOUNDHIGHER, POS_TOPBORDER, INVALIDBOUNDLOWER, SCALEHEIGHT);
                    // Reuses INVALIDBOUNDLOWER as the width because 280 minus 210 is also 70, so
                    // this band ends at x 290 with the scale.
                    g.FillRectangle(canulbrush, regionHighInvalid);
                    g.DrawRectangle(canulPen, regionHighInvalid);

                    //#################### SCALING ##################################

                    fullScaling = new Rectangle(POS_LEFTBORDER, POS_TOPBORDER, SCALEWIDTH, SCALEHEIGHT);
                    // The outline is drawn after the bands so it stays visible on top of their
                    // fills.
                    g.DrawRectangle(aterulPen, fullScaling);

                    // Draws 19 ticks, at every 5 percent from 5 to 95; for example i 25 lands at x
                    // 10 + 70 = 80.
                    for (Int32 i = 5; i < 100; i += 5) {
                        Int32 temp = (Int32)(POS_LEFTBORDER + i / 100.0 * 280.0);
                        // Short ticks run from y 12 to 33, inside the scale's y range of 5 to 40.
                        g.DrawLine(aterulPen, temp, 12, temp, 33);
                    }

                    // Longer marks at 25, 50 and 75 percent run from y 8 to 37, next to the
                    // labelled values.
                    var tempX = POS_LEFTBORDER + INVALIDBOUNDLOWER;
                    g.DrawLine(aterulPen, tempX, POS_TOPBORDER + 3, tempX, POS_TOPBORDER + 32);
                    tempX = (Int32)(POS_LEFTBORDER + 140.0);
                    g.DrawLine(aterulPen, tempX, POS_TOPBORDER + 3, tempX, POS_TOPBORDER + 32);
                    tempX = POS_LEFTBORDER + INVALIDBOUNDHIGHER;
                    g.DrawLine(aterulPen, tempX, POS_TOPBORDER + 3, tempX, POS_TOPBORDER + 32);

                    //#################################### TEXT ###############################

                    Font labelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));

                    // Each label is centred on its mark by subtracting half its measured width,
                    // and all of them sit 3 pixels below the scale.
                    PointF null0Pos = new PointF((Single)(POS_LEFTBORDER - g.MeasureString("0", labelFont).Width / 2.0), POS_TOPBORDER + SCALEHEIGHT + (Int32)3);

                    // Shows the rounded lower invalid bound the parent passed in, centred at x 80.
                    PointF null1Pos = new PointF((Single)(POS_LEFTBORDER + INVALIDBOUNDLOWER - g.MeasureString(InvalidBoundLowerValue.ToString(CultureInfo.CurrentCulture), labelFont).Width / 2.0), POS_TOPBORDER + SCALEHEIGHT + (Int32)3);

                    // The middle label is half the range rounded to two decimals, centred at x
                    // 150.
                    PointF null2Pos = new PointF((Single)(POS_LEFTBORDER + 140.0 - g.MeasureString((Math.Round(ValueRange / 2.0, 2)).ToString(CultureInfo.CurrentCulture), labelFont).Width / 2.0), POS_TOPBORDER + SCALEHEIGHT + (Int32)3);

                    // Shows the rounded upper invalid bound, centred at x 220.
                    PointF null3Pos = new PointF((Single)(POS_LEFTBORDER + INVALIDBOUNDHIGHER - g.MeasureString(InvalidBoundHigherValue.ToString(CultureInfo.CurrentCulture), labelFont).Width / 2.0), POS_TOPBORDER + SCALEHEIGHT + (Int32)3);

                    // The end label's width is measured first so the label can be moved inward if
                    // it would overflow.
                    Single null4Width = g.MeasureString(Math.Round(ValueRange, 2).ToString(CultureInfo.InvariantCulture), labelFont).Width;
                    Single null4X = (Single)(POS_LEFTBORDER + SCALEWIDTH - null4Width / 2.0);

                    // If the centred end label would pass the control's right edge, it is
                    // right-aligned instead: with Width 300 and a label 30 wide, x goes from 275
                    // to 270.
                    if (null4X + null4Width > Width) {
                        null4X = Width - null4Width;
                    }

                    PointF null4Pos = new PointF(null4X, POS_TOPBORDER + SCALEHEIGHT + (Int32)3);

                    // All five labels are drawn with the positions computed above.
                    g.DrawString("0", labelFont, aterulbrush, null0Pos);
                    g.DrawString(InvalidBoundLowerValue.ToString(CultureInfo.CurrentCulture), labelFont, aterulbrush, null1Pos);
                    g.DrawString(Math.Round(ValueRange / 2.0, 2).ToString(CultureInfo.CurrentCulture), labelFont, aterulbrush, null2Pos);
                    g.DrawString(InvalidBoundHigherValue.ToString(CultureInfo.CurrentCulture), labelFont, aterulbrush, null3Pos);
                    g.DrawString(Math.Round(ValueRange, 2).ToString(CultureInfo.CurrentCulture), labelFont, aterulbrush, null4Pos);
                    // The font is created on each paint and released here.
                    labelFont.Dispose();

                    //#################################### TRIANGLE ################################

                    Point[] test = CreateTriangleAtPosition(new Point(ArrowPositionX, ARROW_POSITION_Y), ARROW_SIZE);
                    // Smoothing is set only on e.Graphics, so only the arrow is antialiased, not
                    // the scale drawn through g.
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // The arrow is drawn last so it covers the scale where they meet.
                    e.Graphics.FillPolygon(arrowBrush, test);
                } else {
                    // The disabled view draws no bands, ticks, labels or arrow, only a framed
                    // two-tone bar.
                    fullScaling = new Rectangle(POS_LEFTBORDER, POS_TOPBORDER, SCALEWIDTH, SCALEHEIGHT);

                    Rectangle rectFrame1;
                    Rectangle rectFrame2;
                    const Int32 HeightSec = 2;
                    // With a height of 35, the ceiling of 17.5 gives 18 pixels for each half.
                    rectFrame1 = new Rectangle(fullScaling.X, fullScaling.Y, fullScaling.Width, ((Int32)Math.Ceiling(fullScaling.Height / (Double)(HeightSec))));
                    // The lower half starts at y 23 and is also 18 high, so together the halves
                    // cover 36 pixels.
                    rectFrame2 = new Rectangle(fullScaling.X, fullScaling.Y + ((Int32)Math.Ceiling(fullScaling.Height / (Double)(HeightSec))), fullScaling.Width, ((Int32)Math.Ceiling(fullScaling.Height / (Double)(HeightSec))));
                    // Both halves are filled before the frame so the outline is drawn over them.
                    g.FillRectangle(canulbrush, rectFrame1);
                    g.FillRectangle(sucanulbrush, rectFrame2);

                    // Same outline as in the enabled view, so the control keeps its size and frame
                    // in both states.
                    g.DrawRectangle(aterulPen, fullScaling);
                }
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "HomingSwitchPositionScaleControl";
            this.Size = new System.Drawing.Size(300, 60);
            this.ResumeLayout(false);
        }
    }
}
