/*
 * Draws a fixed five-part curve on a canvas: a flat line, a curve, a rising straight line, a
 * second curve and a flat line. A dot moves along it to show where a master axis position lies
 * relative to four sync positions. Changing MasterAxisPositionValue fires the change callback,
 * which queues work for the UI dispatcher. ScaleCurrentPosition maps the position to a canvas x
 * and toggles the five highlight areas, GetPointOnGraph turns that x into a point on the matching
 * part, and SetBulletPosition redraws the dot. GraphData derives every corner and control point
 * from the static sizes, so the drawn path and the dot lookup share one geometry.
 */
namespace Zallevia.Tool.Drives.UIBase.Controls
{
  using System;
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;
  using System.Windows.Shapes;

  using Zallevia.Tool.Drives.UIBase.Helpers;
  using Zallevia.Tool.Drives.UIBase.Interfaces;

  using Application = System.Windows.Application;
  using Color = System.Windows.Media.Color;
  using LineSegment = System.Windows.Media.LineSegment;
  using Matrix = System.Windows.Media.Matrix;
  using Path = System.Windows.Shapes.Path;
  using Point = System.Windows.Point;
  using Size = System.Windows.Size;
  using UserControl = System.Windows.Controls.UserControl;

  /// <summary>
  /// Interaktionslogik für MasterSlavePositionDiagram.xaml
  /// </summary>
  public partial class MasterSlavePositionDiagram : UserControl
  {
    /// <summary>
    /// Left end of the curve in canvas units. Its X is the smallest x that ScaleCurrentPosition
    /// returns for ordered sync values, and its Y (275) is the height of the first flat line.
    /// </summary>
    private static Point StartOfFirstSegment = new Point(6, 275);

    /// <summary>
    /// The five horizontal widths below add up to 100 + 200 + 200 + 200 + 100 = 800, the maxX in
    /// ScaleCurrentPosition. The curve therefore spans x = 6 to 806.
    /// </summary>
    private static double WidthOfFirstSegment = 100;
    private static double BezierSegmentWidth = 200;
    /// <summary>
    /// Vertical rise of each curve. GraphData also uses it to set the slope of the straight middle
    /// line.
    /// </summary>
    private static double BezierSegmentHeight = 50;
    private static double LinearSegmentWidth = 200;
    private static double WidthOfFifthSegment = 100;

    /// <summary>
    /// Each access builds a new GraphData from the current static sizes, so the constructor and
    /// GetPointOnGraph always compute identical points.
    /// </summary>
    private static GraphData _graphData
    {
      get
      {
        return new GraphData(StartOfFirstSegment, WidthOfFirstSegment, BezierSegmentWidth, BezierSegmentHeight, LinearSegmentWidth, WidthOfFifthSegment);
      }
    }

    public MasterSlavePositionDiagram()
    {
      this.InitializeComponent();
      // One open figure (the final false) of five stroked segments, each starting where the
      // previous one ends. With the default sizes the corners are (6,275), (106,275), (306,225),
      // (506,75), (706,25) and (806,25).
      this.Canvas.Children.Add(new Path
      {
        StrokeThickness = 2,
        Stroke = new SolidColorBrush(Colors.DodgerBlue),
        StrokeMiterLimit = 4,
        StrokeStartLineCap = PenLineCap.Square,
        StrokeEndLineCap = PenLineCap.Square,
        Data = new PathGeometry(
            new List<PathFigure>
              {
                new PathFigure(
                  _graphData.SegmentOneStartPoint,
                  new List<PathSegment>
                    {
                      new LineSegment(
                        _graphData.SegmentOneEndPoint,
                        true),
                      new System.Windows.Media.BezierSegment(
                        _graphData.FirstBezierControllPointOne,
                        _graphData.FirstBezerControllPointTwo,
                        _graphData.FirstBezerControllPointThree,
                        true),
                      new LineSegment(
                        _graphData.SegmentThreeEndPoint,
                        true),
                      new System.Windows.Media.BezierSegment(
                        _graphData.SecondBezierControllPointOne,
                        _graphData.SecondBezerControllPointTwo,
                        _graphData.SecondBezerControllPointThree,
                        true),
                      new LineSegment(
                        _graphData.SegmentFiveEndPoint,
                        true),

                    },
                          false)
              },
        FillRule.Nonzero,
        this.LayoutTransform)
      });
      // The areas and the dot stay hidden until the first change of MasterAxisPositionValue.
      // Because the default is 0.0, setting 0.0 first does not fire the callback.
      this.FirstArea.Visibility = Visibility.Hidden;
      this.SecondArea.Visibility = Visibility.Hidden;
      this.ThirdArea.Visibility = Visibility.Hidden;
      this.FourthArea.Visibility = Visibility.Hidden;
      this.FifthArea.Visibility = Visibility.Hidden;

      this.Bullet.Visibility = Visibility.Hidden;
    }

    /// <summary>
    /// Only this property has a change callback. Changing the sync position properties alone does
    /// not move the dot until this value changes again.
    /// </summary>
    public static readonly DependencyProperty MasterAxisPositionValueProperty =
      DependencyProperty.Register("MasterAxisPositionValue", typeof(double), typeof(MasterSlavePositionDiagram), new PropertyMetadata(0.0, PropertyChangedCallback));

    private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // The as-cast with a null check skips any other DependencyObject the callback might receive.
      var diagram = d as MasterSlavePositionDiagram;

      if (diagram != null)
      {
        var newValue = (double)e.NewValue;
        MarkCurrentPositionOnGraph(diagram, newValue);
      }
    }

    /// <summary>
    /// A null wrapper, including a failed as-cast by the caller, yields 0. When all four sync
    /// inputs are unset, they all read 0, which still passes the ordering check in
    /// ScaleCurrentPosition.
    /// </summary>
    private static double GetValueFromToolParameter(ToolParameterWrapper toolParameterWrapper)
    {
      var decimalValue = toolParameterWrapper?.GetAs<double>() ?? 0;

      return decimalValue;
    }

    public double MasterAxisPositionValue
    {
      get { return (double)this.GetValue(MasterAxisPositionValueProperty); }
      set { this.SetValue(MasterAxisPositionValueProperty, value); }
    }

    /// <summary>
    /// Registered with a null default and no change callback. ScaleCurrentPosition reads it as the
    /// first, lowest sync boundary.
    /// </summary>
    public static readonly DependencyProperty StartSyncPosProperty =
      DependencyProperty.Register("StartSyncPos", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser StartSyncPos
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(StartSyncPosProperty); }
      set { this.SetValue(StartSyncPosProperty, value); }
    }

    public static readonly DependencyProperty MasterSyncPosProperty =
      DependencyProperty.Register("MasterSyncPos", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser MasterSyncPos
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(MasterSyncPosProperty); }
      set { this.SetValue(MasterSyncPosProperty, value); }
    }

    public static readonly DependencyProperty EndSyncPosProperty =
      DependencyProperty.Register("EndSyncPos", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser EndSyncPos
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(EndSyncPosProperty); }
      set { this.SetValue(EndSyncPosProperty, value); }
    }

    public static readonly DependencyProperty MasterStopPosProperty =
      DependencyProperty.Register("MasterStopPos", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser MasterStopPos
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(MasterStopPosProperty); }
      set { this.SetValue(MasterStopPosProperty, value); }
    }

    private static void MarkCurrentPositionOnGraph(
      MasterSlavePositionDiagram diagram,
      double currentPosition)
    {
      // Task.Run followed by a synchronous Dispatcher.Invoke sends the update back to the UI
      // thread, where the Bullet and area elements may be changed. If there is no current
      // Application or dispatcher, nothing happens.
      System.Threading.Tasks.Task.Run(() =>
        {
          Application.Current?.Dispatcher?.Invoke(() =>
            {
              // The property is read when the dispatcher runs the delegate, so the dot shows the
              // value held at that moment.
              var scaledCurrentPositionX = ScaleCurrentPosition(diagram, diagram.MasterAxisPositionValue);

              // The second and fourth widths are both BezierSegmentWidth, matching the two curves
              // that GraphData builds from the same width.
              SetBulletPosition(
                diagram.Bullet,
                GetPointOnGraph(
                StartOfFirstSegment.X,
                WidthOfFirstSegment,
                BezierSegmentWidth,
                LinearSegmentWidth,
                BezierSegmentWidth,
                WidthOfFifthSegment,
                scaledCurrentPositionX));
            });
        });
    }

    /// <summary>
    /// Maps a raw position onto the 800-wide x range using four boundaries, and marks which of the
    /// five intervals holds the position. Each interval takes a linear share of its part's width.
    /// Example with boundaries 10, 20, 40, 50 and position 30: the third branch gives (30 - 20) /
    /// (40 - 20) = 0.5, so x = 6 + 100 + 200 + 0.5 × 200 = 406.
    /// </summary>
    private static double ScaleCurrentPosition(MasterSlavePositionDiagram diagram, double currentPosition)
    {
      var maxX = WidthOfFirstSegment + (2 * BezierSegmentWidth) + LinearSegmentWidth + WidthOfFifthSegment;
      var syncsPos = GetValueFromToolParameter(diagram.StartSyncPos as ToolParameterWrapper);
      var mastersOffsetPosition = GetValueFromToolParameter(diagram.MasterSyncPos as ToolParameterWrapper);
      var slaveSyncPos = GetValueFromToolParameter(diagram.EndSyncPos as ToolParameterWrapper);
      var slavesOfSetPosition = GetValueFromToolParameter(diagram.MasterStopPos as ToolParameterWrapper);

      // Everything is reset first, so at most one area is visible after the branches run.
      diagram.FirstArea.Visibility = Visibility.Hidden;
      diagram.SecondArea.Visibility = Visibility.Hidden;
      diagram.ThirdArea.Visibility = Visibility.Hidden;
      diagram.FourthArea.Visibility = Visibility.Hidden;
      diagram.FifthArea.Visibility = Visibility.Hidden;
      diagram.Bullet.Visibility = Visibility.Visible;

      // The boundaries must be non-decreasing. Otherwise the dot is hidden, and the raw position
      // is returned and still passed to GetPointOnGraph.
      if (syncsPos <= mastersOffsetPosition
          && mastersOffsetPosition <= slaveSyncPos
          && slaveSyncPos <= slavesOfSetPosition)
      {
        // Zero and negative positions pin the dot to the left end, x = 6. This also keeps the
        // first division below away from 0 / 0 when syncsPos is 0.
        if (currentPosition <= 0)
        {
          return StartOfFirstSegment.X;
        }
        else if (currentPosition >= 0
          && currentPosition <= syncsPos)
        {
          diagram.FirstArea.Visibility = Visibility.Visible;
          var relativeCurrentPosition = currentPosition / syncsPos;
          return StartOfFirstSegment.X + (WidthOfFirstSegment * relativeCurrentPosition);
        }
        else if (currentPosition >= syncsPos
                 && currentPosition <= mastersOffsetPosition)
        {
          diagram.SecondArea.Visibility = Visibility.Visible;
          var relativeCurrentPosition = (currentPosition - syncsPos) / (mastersOffsetPosition - syncsPos);
          return StartOfFirstSegment.X + WidthOfFirstSegment + (relativeCurrentPosition
                   * BezierSegmentWidth);
        }
        else if (currentPosition >= mastersOffsetPosition && currentPosition <= slaveSyncPos)
        {
          diagram.ThirdArea.Visibility = Visibility.Visible;
          var relativeCurrentPosition = (currentPosition - mastersOffsetPosition) / (slaveSyncPos - mastersOffsetPosition);
          return StartOfFirstSegment.X + WidthOfFirstSegment + BezierSegmentWidth + (relativeCurrentPosition * LinearSegmentWidth);
        }
        else if (currentPosition >= slaveSyncPos && currentPosition <= slavesOfSetPosition)
        {
          diagram.FourthArea.Visibility = Visibility.Visible;
          var relativeCurrentPosition = (currentPosition - slaveSyncPos) / (slavesOfSetPosition - slaveSyncPos);
          return StartOfFirstSegment.X + WidthOfFirstSegment + BezierSegmentWidth + LinearSegmentWidth
                   + (relativeCurrentPosition
                   * BezierSegmentWidth);
        }
        else if (currentPosition > slavesOfSetPosition)
        {
          diagram.FifthArea.Visibility = Visibility.Visible;
          // The fraction is measured against slavesOfSetPosition itself, not against an interval
          // width. With stop 50 and position 75: (75 - 50) / 50 = 0.5, so x = 756. At position 150
          // the fraction is 2 and x would be 906, which Math.Min caps at 806.
          var relativeCurrentPosition = (currentPosition - slavesOfSetPosition) / (slavesOfSetPosition);
          // When all four inputs are 0, any positive position divides by zero, giving +Infinity.
          // Math.Min then returns 806, the right end.
          return Math.Min(StartOfFirstSegment.X + maxX, StartOfFirstSegment.X + WidthOfFirstSegment + 2 * BezierSegmentWidth + LinearSegmentWidth + WidthOfFifthSegment * relativeCurrentPosition);
        }
      }
      else
      {
        diagram.Bullet.Visibility = Visibility.Hidden;
      }

      // With ordered boundaries every number is caught above, so only NaN reaches this return.
      return currentPosition;
    }

    public static readonly DependencyProperty MasterAxisPosProperty =
      DependencyProperty.Register("MasterAxisPos", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser MasterAxisPos
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(MasterAxisPosProperty); }
      set { this.SetValue(MasterAxisPosProperty, value); }
    }

    public static readonly DependencyProperty GearInVelocityProperty =
      DependencyProperty.Register("GearInVelocity", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser GearInVelocity
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(GearInVelocityProperty); }
      set { this.SetValue(GearInVelocityProperty, value); }
    }

    public static readonly DependencyProperty GearInAccelerationProperty =
      DependencyProperty.Register("GearInAcceleration", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser GearInAcceleration
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(GearInAccelerationProperty); }
      set { this.SetValue(GearInAccelerationProperty, value); }
    }

    public static readonly DependencyProperty GearInJerkProperty =
      DependencyProperty.Register("GearInJerk", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser GearInJerk
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(GearInJerkProperty); }
      set { this.SetValue(GearInJerkProperty, value); }
    }

    public static readonly DependencyProperty GearOutVelocityProperty =
      DependencyProperty.Register("GearOutVelocity", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser GearOutVelocity
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(GearOutVelocityProperty); }
      set { this.SetValue(GearOutVelocityProperty, value); }
    }

    public static readonly DependencyProperty GearOutAccelerationProperty =
      DependencyProperty.Register("GearOutAcceleration", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser GearOutAcceleration
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(GearOutAccelerationProperty); }
      set { this.SetValue(GearOutAccelerationProperty, value); }
    }

    public static readonly DependencyProperty GearOutJerkProperty =
      DependencyProperty.Register("GearOutJerk", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser GearOutJerk
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(GearOutJerkProperty); }
      set { this.SetValue(GearOutJerkProperty, value); }
    }

    public static readonly DependencyProperty GearInModeProperty =
      DependencyProperty.Register("GearInMode", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser GearInMode
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(GearInModeProperty); }
      set { this.SetValue(GearInModeProperty, value); }
    }

    public static readonly DependencyProperty GearOutModeProperty =
      DependencyProperty.Register("GearOutMode", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser GearOutMode
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(GearOutModeProperty); }
      set { this.SetValue(GearOutModeProperty, value); }
    }

    /// <summary>
    /// Like the gear parameters above, this property is registered with a null default and no
    /// change callback.
    /// </summary>
    public static readonly DependencyProperty XOffsetProperty =
      DependencyProperty.Register("XOffset", typeof(IParameterViewerTemplateUser), typeof(MasterSlavePositionDiagram), new PropertyMetadata(null));

    public IParameterViewerTemplateUser XOffset
    {
      get { return (IParameterViewerTemplateUser)this.GetValue(XOffsetProperty); }
      set { this.SetValue(XOffsetProperty, value); }
    }

    /// <summary>
    /// Finds which part contains x using half-open ranges [start, end). It converts x to a fraction
    /// t of that part's width and evaluates that part's shape. With the default sizes the
    /// boundaries are 6, 106, 306, 506 and 706. The last part has no upper bound, so x = 806 gives
    /// t = 1 and the right end point.
    /// </summary>
    private static Point GetPointOnGraph(
      double start,
      double firstSegmentWidth,
      double secondSegmentWidth,
      double thirdSegmentWidth,
      double fourthSegmentWidth,
      double fifthSegmentWidth,
      double x)
    {
      var currentPosition = start;
      var currentPosition1 = currentPosition + firstSegmentWidth;
      var cuttentPosition2 = currentPosition1 + secondSegmentWidth;
      var cuttentPosition3 = cuttentPosition2 + thirdSegmentWidth;
      var cuttentPosition4 = cuttentPosition3 + fourthSegmentWidth;

      if (x >= currentPosition && x < currentPosition1)
      {
        var t = (x - currentPosition) / firstSegmentWidth;
        // A flat line, so only x changes. For example, x = 56 gives t = 0.5 and the point (56,
        // 275).
        return GetPointOnLine(_graphData.SegmentOneStartPoint, _graphData.SegmentOneEndPoint, t);
      }

      if (x >= currentPosition1 && x < cuttentPosition2)
      {
        var t = (x - currentPosition1) / secondSegmentWidth;
        // Evaluates the quadratic formula below over the three points GraphData lists for the
        // first curve. The path itself draws these three points with the platform's cubic
        // BezierSegment, starting from the current point.
        return GetPointOnBezierCurve(_graphData.FirstBezierControllPointOne, _graphData.FirstBezerControllPointTwo, _graphData.FirstBezerControllPointThree, t);
      }

      if (x >= cuttentPosition2 && x < cuttentPosition3)
      {
        var t = (x - cuttentPosition2) / thirdSegmentWidth;
        // The straight part runs from (306,225) to (506,75). For example, x = 406 gives t = 0.5
        // and the point (406, 150).
        return GetPointOnLine(_graphData.FirstBezerControllPointThree, _graphData.SecondBezierControllPointOne, t);
      }

      if (x >= cuttentPosition3 && x < cuttentPosition4)
      {
        var t = (x - cuttentPosition3) / fourthSegmentWidth;
        return GetPointOnBezierCurve(_graphData.SecondBezierControllPointOne, _graphData.SecondBezerControllPointTwo, _graphData.SecondBezerControllPointThree, t);
      }

      if (x >= cuttentPosition4)
      {
        var t = (x - cuttentPosition4) / fifthSegmentWidth;
        return GetPointOnLine(_graphData.SegmentFiveStartPoint, _graphData.SegmentFiveEndPoint, t);
      }

      // Reached only for x below start, or for NaN. The dot is then drawn at the canvas origin.
      return new Point(0, 0);
    }

    private static void SetBulletPosition(Path bullet, Point point)
    {
      // A new EllipseGeometry replaces the previous one on each call. The dot's 5-unit radius is
      // centred exactly on the point.
      bullet.Data =
        new EllipseGeometry()
          {
            Center = point,
            RadiusX = 5,
            RadiusY = 5
          };
    }

    /// <summary>
    /// Quadratic Bernstein form with weights (1 - t)², 2t(1 - t) and t². At t = 0.5 the weights are
    /// 0.25, 0.5 and 0.25. For the default first curve that gives x = 0.25 × 106 + 0.5 × 239.33 +
    /// 0.25 × 306 ≈ 222.67 and y = 262.5.
    /// </summary>
    private static Point GetPointOnBezierCurve(Point P1, Point P2, Point P3, double t)
    {
      var x = (P1.X * Math.Pow(1 - t, 2)) + (P2.X * 2 * t * (1 - t)) + (P3.X * Math.Pow(t, 2));
      var y = (P1.Y * Math.Pow(1 - t, 2)) + (P2.Y * 2 * t * (1 - t)) + (P3.Y * Math.Pow(t, 2));
      return new Point(x, y);
    }

    /// <summary>
    /// Linear interpolation: t = 0 gives P1 and t = 1 gives P2. Values outside 0 to 1 extend past
    /// the ends.
    /// </summary>
    private static Point GetPointOnLine(Point P1, Point P2, double t)
    {
      return new Point(P1.X + (t * (P2.X - P1.X)), P1.Y + (t * (P2.Y - P1.Y)));
    }
  }

  /// <summary>
  /// Holds the start point and five sizes, and computes every segment point on demand. Each point
  /// chains from the previous one, so changing an earlier size shifts all later points. Canvas y
  /// grows downward, so subtracting heights moves the curve up.
  /// </summary>
  public class GraphData
  {
    public GraphData(
      Point startOfFirstSegment,
      double widthOfFirstSegment,
      double bezierSegmentWidth,
      double bezierSegmentHeight,
      double linearLineSegmentWidth,
      double widthOfFifthSegment)
    {
      this.SegmentOneStartPoint = startOfFirstSegment;
      this._widthOfFirstSegment = widthOfFirstSegment;
      this._bezierSegmentWidth = bezierSegmentWidth;
      this._bezierSegmentHeight = bezierSegmentHeight;
      this._linearLineSegmentWidth = linearLineSegmentWidth;
      this._widthOfFifthSegment = widthOfFifthSegment;
    }

    private readonly double _widthOfFirstSegment;
    private readonly double _bezierSegmentWidth;

    private readonly double _bezierSegmentHeight;

    private readonly double _linearLineSegmentWidth;

    private readonly double _widthOfFifthSegment;

    public Point SegmentOneStartPoint { get; }

    public Point SegmentOneEndPoint
    {
      get
      {
        // Defaults give (106, 275).
        return new Point(this.SegmentOneStartPoint.X + this._widthOfFirstSegment, this.SegmentOneStartPoint.Y);
      }
    }

    public Point FirstBezierControllPointOne
    {
      get
      {
        return this.SegmentOneEndPoint;
      }
    }

    public Point FirstBezerControllPointTwo
    {
      get
      {
        // The middle control point sits two thirds across the curve width at the start height.
        // Defaults give (239.33, 275).
        return new Point(this.SegmentOneEndPoint.X + ((2 * this._bezierSegmentWidth) / 3), this.SegmentOneEndPoint.Y);
      }
    }

    public Point FirstBezerControllPointThree
    {
      get
      {
        // The curve ends one width right and one height up. Defaults give (306, 225).
        return new Point(this.SegmentOneEndPoint.X + this._bezierSegmentWidth, this.SegmentOneEndPoint.Y - this._bezierSegmentHeight);
      }
    }

    public Point SegmentThreeStartPoint
    {
      get
      {
        return this.FirstBezerControllPointThree;
      }
    }

    public Point SegmentThreeEndPoint
    {
      get
      {
        // The line keeps a slope of 3 × height / width = 3 × 50 / 200 = 0.75. Over 200 units it
        // rises 150, ending at (506, 75). A zero bezier width makes this division yield an
        // infinite or undefined y.
        return new Point(this.SegmentThreeStartPoint.X + this._linearLineSegmentWidth, this.SegmentThreeStartPoint.Y - ((this._linearLineSegmentWidth * 3 * this._bezierSegmentHeight) / this._bezierSegmentWidth));
      }
    }

    public Point SecondBezierControllPointOne
    {
      get
      {
        return this.SegmentThreeEndPoint;
      }
    }

    public Point SecondBezerControllPointTwo
    {
      get
      {
        // Defaults give (572.67, 25), one third across the width and already at the final height.
        return new Point(this.SegmentThreeEndPoint.X + (this._bezierSegmentWidth / 3), this.SegmentThreeEndPoint.Y - this._bezierSegmentHeight);
      }
    }

    public Point SecondBezerControllPointThree
    {
      get
      {
        // Defaults give (706, 25). The last flat line continues from here at the same height to
        // (806, 25).
        return new Point(this.SegmentThreeEndPoint.X + this._bezierSegmentWidth, this.SegmentThreeEndPoint.Y - this._bezierSegmentHeight);
      }
    }

    public Point SegmentFiveStartPoint
    {
      get
      {
        return this.SecondBezerControllPointThree;
      }
    }

    public Point SegmentFiveEndPoint
    {
      get
      {
        return new Point(this.SegmentFiveStartPoint.X + this._widthOfFifthSegment, this.SegmentFiveStartPoint.Y);
      }
    }
  }
}
