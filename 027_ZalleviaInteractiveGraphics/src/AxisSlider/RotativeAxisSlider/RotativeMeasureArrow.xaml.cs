/*
 * Turns the span between two slider values into the geometry of a circular arc. Value changes,
 * changes to the range bounds, and changes to CircularRange or Offset all run CalcAngles.
 * CalcAngles maps StartValue, EndValue and Maximum to degrees through GetAngleOfValue, stores
 * them, and passes the drawable segment to CalcArc. CalcArc turns those degrees into endpoints,
 * radius, a large-arc flag and a full-circle flag, all exposed as dependency properties. A render
 * size change reruns only CalcArc, because the stored segment angles stay valid while the radius
 * and center follow ActualWidth.
 */
using System;
using System.Windows;

namespace Zallevia.InteractiveGraphics.AxisSlider.RotativeAxisSlider
{
    public partial class RotativeMeasureArrow : MeasureArrowBase
    {
        #region Dependency Properties

        /// <summary>
        /// Number of value units that make one full turn. The default of 360 makes one unit one
        /// degree, and a change reruns CalcAngles through the shared callback.
        /// </summary>
        public static readonly DependencyProperty CircularRangeProperty =
            DependencyProperty.Register("CircularRange",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(360.0, PropertyChangedCallback));

        /// <summary>
        /// Diameter through Size hold geometry that CalcArc writes. They have no change callback,
        /// so setting them from outside triggers no recalculation.
        /// </summary>
        public static readonly DependencyProperty DiameterProperty =
            DependencyProperty.Register("Diameter",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(0.0));

        public static readonly DependencyProperty FullCircleProperty =
            DependencyProperty.Register("FullCircle",
                typeof(bool),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsLargeArcProperty =
            DependencyProperty.Register("IsLargeArc",
                typeof(bool),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(false));

        public static readonly DependencyProperty StartPointProperty =
            DependencyProperty.Register("StartPoint",
                typeof(Point),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(new Point()));

        public static readonly DependencyProperty PointProperty =
            DependencyProperty.Register("Point",
                typeof(Point),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(new Point()));

        public static readonly DependencyProperty SizeProperty =
            DependencyProperty.Register("Size",
                typeof(Size),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(new Size()));

        /// <summary>
        /// StartAngle, EndAngle and MaximumAngle are written by CalcAngles in degrees. They are
        /// clamped to the Minimum..Maximum angles unless HasInfiniteBorders is set.
        /// </summary>
        public static readonly DependencyProperty StartAngleProperty =
            DependencyProperty.Register("StartAngle",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(0.0));

        public static readonly DependencyProperty EndAngleProperty =
            DependencyProperty.Register("EndAngle",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(0.0));

        /// <summary>
        /// The circle segment angles are the part actually drawn. They equal StartAngle and
        /// EndAngle, except that a span wider than one turn is replaced by 0..360.
        /// </summary>
        public static readonly DependencyProperty CircleSegmentStartAngleProperty =
            DependencyProperty.Register("CircleSegmentStartAngle",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(0.0));

        public static readonly DependencyProperty CircleSegmentEndAngleProperty =
            DependencyProperty.Register("CircleSegmentEndAngle",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(0.0));

        /// <summary>
        /// Holds 360 minus the segment end angle, so an end of 90 gives 270.
        /// </summary>
        public static readonly DependencyProperty CircleSegmentEndReverseAngleProperty =
            DependencyProperty.Register("CircleSegmentEndReverseAngle",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(0.0));

        public static readonly DependencyProperty MaximumAngleProperty =
            DependencyProperty.Register("MaximumAngle",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(0.0));
        
        /// <summary>
        /// Added to every value before it is scaled to degrees, and a change reruns CalcAngles.
        /// </summary>
        public static readonly DependencyProperty OffsetProperty =
            DependencyProperty.Register("Offset",
                typeof(double),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(0.0, PropertyChangedCallback));

        /// <summary>
        /// Has no change callback, so a new value only takes effect on the next CalcAngles run.
        /// </summary>
        public static readonly DependencyProperty HasInfiniteBordersProperty =
            DependencyProperty.Register("HasInfiniteBorders",
                typeof(bool),
                typeof(RotativeMeasureArrow),
                new PropertyMetadata(false));

        #endregion

        #region Properties

        /// <summary>
        /// Diameter of the arc.
        /// </summary>
        public double Diameter
        {
            get => (double)GetValue(DiameterProperty);
            set => SetValue(DiameterProperty, value);
        }

        /// <summary>
        /// Flag indicating whether the arc should be drawn as a full circle.
        /// </summary>
        public bool FullCircle
        {
            get => (bool)GetValue(FullCircleProperty);
            set => SetValue(FullCircleProperty, value);
        }

        /// <summary>
        /// Flag indicating whether the arc should be a large arc rather than a small arc.
        /// Large arc means that the angle theta is greater than 180 degrees.
        /// </summary>
        public bool IsLargeArc
        {
            get => (bool)GetValue(IsLargeArcProperty);
            set => SetValue(IsLargeArcProperty, value);
        }

        /// <summary>
        /// Starting Point of the arc.
        /// </summary>
        public Point StartPoint
        {
            get => (Point)GetValue(StartPointProperty);
            set => SetValue(StartPointProperty, value);
        }

        /// <summary>
        /// Endpoint of the arc.
        /// </summary>
        public Point Point
        {
            get => (Point)GetValue(PointProperty);
            set => SetValue(PointProperty, value);
        }

        /// <summary>
        /// X radius and Y radius of the arc.
        /// </summary>
        public Size Size
        {
            get => (Size)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        /// <summary>
        /// Uses the angles last stored by CalcAngles. Both arrows are hidden when the span is under
        /// 4 degrees, for example 10 to 12. The left negative-reference arrow is hidden when the
        /// end lies within 4 degrees of MaximumAngle. This override never sets any arrow back to
        /// Visible.
        /// </summary>
        protected override void AfterSetArrowVisibility()
        {
            if (EndAngle - StartAngle < 4)
            {
                LeftArrowVisibility = Visibility.Collapsed;
                RightArrowVisibility = Visibility.Collapsed;
            }

            if (MaximumAngle - EndAngle < 4)
            {
                LeftArrowNegativeReferenceVisibility = Visibility.Collapsed;
            }
        }

        public double CircularRange
        {
            get => (double)GetValue(CircularRangeProperty);
            set => SetValue(CircularRangeProperty, value);
        }

        public double StartAngle
        {
            get => (double)GetValue(StartAngleProperty);
            set => SetValue(StartAngleProperty, value);
        }

        public double EndAngle
        {
            get => (double)GetValue(EndAngleProperty);
            set => SetValue(EndAngleProperty, value);
        }

        public double CircleSegmentStartAngle
        {
            get => (double)GetValue(CircleSegmentStartAngleProperty);
            set => SetValue(CircleSegmentStartAngleProperty, value);
        }

        public double CircleSegmentEndAngle
        {
            get => (double)GetValue(CircleSegmentEndAngleProperty);
            set => SetValue(CircleSegmentEndAngleProperty, value);
        }

        public double CircleSegmentEndReverseAngle
        {
            get => (double)GetValue(CircleSegmentEndReverseAngleProperty);
            set => SetValue(CircleSegmentEndReverseAngleProperty, value);
        }

        public double MaximumAngle
        {
            get => (double)GetValue(MaximumAngleProperty);
            set => SetValue(MaximumAngleProperty, value);
        }
        
        public double Offset
        {
            get => (double)GetValue(OffsetProperty);
            set => SetValue(OffsetProperty, value);
        }

        public bool HasInfiniteBorders
        {
            get => (bool)GetValue(HasInfiniteBordersProperty);
            set => SetValue(HasInfiniteBordersProperty, value);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Radius and center are derived from ActualWidth, so a new size needs new points, while
        /// the stored segment angles are reused unchanged.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            CalcArc(CircleSegmentStartAngle, CircleSegmentEndAngle);
        }

        /// <summary>
        /// Each of these four overrides lets the base react first and then rebuilds all angles and
        /// the arc.
        /// </summary>
        protected override void EndValueChanged()
        {
            base.EndValueChanged();
            CalcAngles();
        }

        protected override void StartValueChanged()
        {
            base.StartValueChanged();
            CalcAngles();
        }

        protected override void MaximumChanged()
        {
            base.MaximumChanged();
            CalcAngles();
        }

        protected override void MinimumChanged()
        {
            base.MinimumChanged();
            CalcAngles();
        }

        #endregion

        #region Methods

        public RotativeMeasureArrow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the CircularRange and Offset registrations. The cast holds because both are
        /// registered on this type only.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((RotativeMeasureArrow)dependencyObject).CalcAngles();
        }

        private void CalcAngles()
        {
            // Taking the min and max keeps StartAngle at or below EndAngle even when StartValue is
            // greater than EndValue.
            var startAngle = GetAngleOfValue(Math.Min(StartValue, EndValue));
            var endAngle = GetAngleOfValue(Math.Max(StartValue, EndValue));
            var maximumAngle = GetAngleOfValue(Maximum);


            var circleSegmentStartAngle = startAngle;
            var circleSegmentEndAngle = endAngle;

            // A span beyond one turn is possible when the borders are unclamped or CircularRange
            // is smaller than the value range. For example, with CircularRange 100, values 0 and
            // 150 give 0 and 540 degrees, so the segment becomes 0..360. A span of exactly 360 is
            // kept, and CalcArc still reports it as a full circle.
            if (endAngle - startAngle > 360.0)
            {
                circleSegmentStartAngle = 0.0;
                circleSegmentEndAngle = 360.0;
            }

            CircleSegmentStartAngle = circleSegmentStartAngle;
            CircleSegmentEndAngle = circleSegmentEndAngle;
            CircleSegmentEndReverseAngle = 360 - circleSegmentEndAngle;

            StartAngle = startAngle;
            EndAngle = endAngle;
            MaximumAngle = maximumAngle;
            
            // CalcArc reads the segment angles written just above, so they must be set before this
            // call.
            CalcArc(CircleSegmentStartAngle, CircleSegmentEndAngle);
        }

        /// <summary>
        /// Takes degrees and converts them to radians. The radius is half of ActualWidth minus 6,
        /// and widths under 12 give radius 0, which puts every point on the center.
        /// </summary>
        public void CalcArc(double startAngle, double endAngle)
        {
            startAngle = startAngle * Math.PI * 2 / 360.0;
            endAngle = endAngle * Math.PI * 2 / 360.0;
            var radius = ActualWidth / 2.0 - 6.0;

            if (radius < 0.0)
            {
                radius = 0.0;
            }

            // Both center coordinates come from ActualWidth, so the height plays no part.
            var center = new Point(ActualWidth / 2.0, ActualWidth / 2.0);

            // FullCircle is set when the span covers a whole turn. It is also set when the span is
            // practically zero, below 0.000001 radians, and ShowNegativeReference is set. In every
            // other case it is cleared.
            if (endAngle - startAngle >= Math.PI * 2.0)
            {
                FullCircle = true;
            }
            else if (endAngle - startAngle < 0.000001 && ShowNegativeReference)
            {
                FullCircle = true;
            }
            else
            {
                FullCircle = false;
            }

            // The quarter-turn shift puts 0 degrees at the top. Because screen y grows downward,
            // increasing angles run clockwise. The shift leaves the span unchanged.
            startAngle -= Math.PI / 2;
            endAngle -= Math.PI / 2;

            // The large-arc flag is set for spans of at least 180 degrees.
            IsLargeArc = endAngle - startAngle >= Math.PI;
            // Example: ActualWidth 112 gives radius 50 and center (56,56). Angles 0 and 90 then
            // give StartPoint (56,6), Point (106,56), IsLargeArc false and Diameter 100. For a
            // full turn, both points land on the same spot and FullCircle marks that case.
            StartPoint = new Point(center.X + radius * Math.Cos(startAngle), center.Y + radius * Math.Sin(startAngle));
            Point = new Point(center.X + radius * Math.Cos(endAngle), center.Y + radius * Math.Sin(endAngle));
            Size = new Size(radius, radius);
            Diameter = radius * 2.0;
        }

        /// <summary>
        /// Scales a value by 360/CircularRange after adding Offset. For example, CircularRange 100
        /// maps value 25 to 90 degrees, and with Offset 10 the same value maps to 126.
        /// </summary>
        private double GetAngleOfValue(double value)
        {
            var angle = (value + Offset) * (360.0 / CircularRange);

            // Without clamping, the result can be negative or exceed 360.
            if (HasInfiniteBorders)
            {
                return angle;
            }

            // The bounds are scaled the same way as the value before clamping.
            var maxAngle = (Maximum + Offset) * (360.0 / CircularRange);
            var minAngle = (Minimum + Offset) * (360.0 / CircularRange);

            // Clamps the angle to the minAngle..maxAngle range. For example, with Minimum 0,
            // Maximum 50 and CircularRange 100, value 80 gives 288 and is clamped to 180. If
            // maxAngle is below minAngle, the outer Max makes the result minAngle.
            angle = Math.Max(Math.Min(angle, maxAngle), minAngle);

            return angle;
        }

        #endregion
    }
}
