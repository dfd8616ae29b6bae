using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BlockDiagramBase;

/// <summary>
///     Interaction logic for BlockDiagramArrowControlParameterized.xaml
/// </summary>
public partial class BlockDiagramArrowControlParameterized : UserControl
{
    /// <summary>
    ///     Constructor
    /// </summary>
    public BlockDiagramArrowControlParameterized()
    {
        InitializeComponent();
    }

    #region Public properties

    /// <summary>Dependency property for <see cref="Stroke" />.</summary>
    public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(
        nameof(Stroke),
        typeof(Brush),
        typeof(BlockDiagramArrowControlParameterized),
        new PropertyMetadata(null));

    /// <summary>Dependency property for <see cref="BulletOnStart" />.</summary>
    public static readonly DependencyProperty BulletOnStartProperty = DependencyProperty.Register(
        nameof(BulletOnStart),
        typeof(bool),
        typeof(BlockDiagramArrowControlParameterized),
        new PropertyMetadata(false));

    /// <summary>Dependency property for <see cref="ArrowType" />.</summary>
    public static readonly DependencyProperty ArrowTypeProperty = DependencyProperty.Register(
        nameof(ArrowType),
        typeof(ArrowType),
        typeof(BlockDiagramArrowControlParameterized),
        new PropertyMetadata(ArrowType.SmallFilled));

    /// <summary>Dependency property for <see cref="Points" />.</summary>
    public static readonly DependencyProperty PointsProperty = DependencyProperty.Register(
        nameof(Points),
        typeof(string),
        typeof(BlockDiagramArrowControlParameterized),
        new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsMeasure, Target));

    public ArrowType ArrowType
    {
        get => (ArrowType)GetValue(ArrowTypeProperty);
        set => SetValue(ArrowTypeProperty, value);
    }

    public bool BulletOnStart
    {
        get => (bool)GetValue(BulletOnStartProperty);
        set => SetValue(BulletOnStartProperty, value);
    }

    public string Points
    {
        get => (string)GetValue(PointsProperty);
        set => SetValue(PointsProperty, value);
    }

    public Brush Stroke
    {
        get => (Brush)GetValue(StrokeProperty);
        set => SetValue(StrokeProperty, value);
    }

    #endregion

    #region Private methods

    /// <summary>
    ///     Draws a arrow which happens always when the <see cref="Points" /> property changed.
    /// </summary>
    /// <param name="d">Affected object</param>
    /// <param name="e">Context</param>
    private static void Target(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var element = d as BlockDiagramArrowControlParameterized;
        var canvas = element?.DrawingGrid;
        if (canvas == null || e.NewValue is not string text)
        {
            return;
        }

        canvas.Children.Clear();
        var points = ParsePoints(text);
        if (points.Count < 2)
        {
            return;
        }

        // Bullet at start
        if (element.BulletOnStart)
        {
            var bullet = new Path
            {
                Data = new EllipseGeometry
                {
                    Center = points[0],
                    RadiusX = 3.5,
                    RadiusY = 3.5
                },
                Fill = element.Stroke
            };
            canvas.Children.Add(bullet);
        }

        // Create other lines for the poly line
        for (var i = 0; i < points.Count - 2; i++)
        {
            var line = new Line
            {
                X1 = points[i].X,
                X2 = points[i + 1].X,
                Y1 = points[i].Y,
                Y2 = points[i + 1].Y,
                Stroke = element.Stroke,
                StrokeThickness = 1
            };
            RenderOptions.SetEdgeMode(line, EdgeMode.Aliased);
            canvas.Children.Add(line);
        }

        // Abbreviated path for the last part
        var startPoint = points[points.Count - 2];
        var endPoint = points[points.Count - 1];
        var x1 = startPoint.X;
        var x2 = endPoint.X;
        var y1 = startPoint.Y;
        var y2 = endPoint.Y;

        // Now calculate the point that the arrow shape has to start and the end of the original point
        var normalizedLength = 1 / System.Math.Sqrt(
            System.Math.Pow(endPoint.X - startPoint.X, 2) + System.Math.Pow(endPoint.Y - startPoint.Y, 2));
        var peakStart = endPoint + normalizedLength * (10 * (startPoint - endPoint));
        var line0 = new Line
        {
            X1 = startPoint.X,
            X2 = peakStart.X,
            Y1 = startPoint.Y,
            Y2 = peakStart.Y,
            Stroke = element.Stroke,
            StrokeThickness = 1
        };
        RenderOptions.SetEdgeMode(line0, EdgeMode.Aliased);
        canvas.Children.Add(line0);

        // Depending on the arrow type, create it
        switch (element.ArrowType)
        {
            case ArrowType.SmallFilled:
                DrawSmallFilledArrow(x2, x1, y2, y1, peakStart, normalizedLength, canvas, endPoint,
                    element);
                break;

            case ArrowType.BigLine:
                DrawBigLineArrow(x2, x1, y2, y1, peakStart, normalizedLength, canvas, endPoint, element);
                break;

            default:
                DrawSmallFilledArrow(x2, x1, y2, y1, peakStart, normalizedLength, canvas, endPoint,
                    element);
                break;
        }
    }

    /// <summary>
    ///     Draws a small filled arrow with the given parameters.
    /// </summary>
    private static void DrawSmallFilledArrow(double x2, double x1, double y2, double y1, Point peakStart,
        double normalizedLength, Canvas canvas, Point arrowEnd, BlockDiagramArrowControlParameterized element)
    {
        // Now the lines between the end of the normal line and the peak point
        var diff = new Vector(y2 - y1, x1 - x2);

        Point tailStart;
        Point tailEnd;

        if (x2 > x1 || y2 < y1)
        {
            tailStart = peakStart + 5.0 * diff * normalizedLength;
            tailEnd = peakStart - 4.0 * diff * normalizedLength;
        }
        else
        {
            tailStart = peakStart + 4.0 * diff * normalizedLength;
            tailEnd = peakStart - 5.0 * diff * normalizedLength;
        }

        // Draw the arrow triangle
        var polygon = new Polygon
        {
            Points = new PointCollection(new List<Point> { tailEnd, tailStart, arrowEnd }),
            Fill = element.Stroke,
            StrokeThickness = 1
        };
        canvas.Children.Add(polygon);
    }

    /// <summary>
    ///     Draws a big line arrow with the given parameters.
    /// </summary>
    private static void DrawBigLineArrow(double x2, double x1, double y2, double y1, Point peakStart,
        double normalizedLength, Canvas canvas, Point arrowEnd, BlockDiagramArrowControlParameterized element)
    {
        //Draw the arrow to just before the triangle
        var arrowToBeginLine = new Line
        {
            X1 = arrowEnd.X,
            X2 = peakStart.X,
            Y1 = arrowEnd.Y,
            Y2 = peakStart.Y,
            Stroke = element.Stroke,
            StrokeThickness = 1
        };
        RenderOptions.SetEdgeMode(arrowToBeginLine, EdgeMode.Aliased);

        canvas.Children.Add(arrowToBeginLine);

        //Draw the second arrow
        var diff = new Vector(y2 - y1, x1 - x2);
        //now the lines between the end of the normal line and the peak point

        Point tailStart;
        Point tailEnd;
        if (x2 > x1 || y2 < y1)
        {
            tailStart = peakStart + 9.0 * diff * normalizedLength;
            tailEnd = peakStart - 8.0 * diff * normalizedLength;
        }
        else
        {
            tailStart = peakStart + 8.0 * diff * normalizedLength;
            tailEnd = peakStart - 9.0 * diff * normalizedLength;
        }

        // We changed the last point because of that weird line arrow type
        if (y2 - y1 > 0.001)
        {
            arrowEnd.X = arrowEnd.X - 0.5;
        }

        if (y2 - y1 < -0.001)
        {
            arrowEnd.X = arrowEnd.X - 0.5;
        }

        if (x2 - x1 > 0.001)
        {
            arrowEnd.Y = arrowEnd.Y - 0.5;
        }

        if (x2 - x1 < -0.001)
        {
            arrowEnd.Y = arrowEnd.Y - 0.5;
        }

        // Create the path with the path geometry
        var pathGeometry = new PathGeometry
        {
            Figures = new PathFigureCollection
            {
                new PathFigure
                {
                    IsClosed = false,
                    StartPoint = tailStart,
                    Segments = new PathSegmentCollection
                    {
                        new PolyLineSegment
                        {
                            IsSmoothJoin = true,
                            Points =
                            {
                                arrowEnd,
                                tailEnd
                            }
                        }
                    }
                }
            }
        };

        var arrowPath = new Path
        {
            StrokeEndLineCap = PenLineCap.Round,
            Data = pathGeometry,
            StrokeThickness = 1.5,
            Stroke = element.Stroke,
        };

        // Add the element to the canvas
        canvas.Children.Add(arrowPath);
    }

    /// <summary>
    ///     Parses the <paramref name="input" /> into a list of points
    /// </summary>
    /// <param name="input">Input points like (x1,y1 x2,y2 x3,y3)</param>
    private static List<Point> ParsePoints(string input)
    {
        var points = new List<Point>();

        var pointStrings = input.Split(' ');
        foreach (var pointString in pointStrings)
        {
            var currentPoint = pointString.Split(',');
            var x = double.Parse(currentPoint[0], NumberFormatInfo.InvariantInfo);
            var y = double.Parse(currentPoint[1], NumberFormatInfo.InvariantInfo);
            points.Add(new Point(x, y));
        }

        return points;
    }

    #endregion
}
