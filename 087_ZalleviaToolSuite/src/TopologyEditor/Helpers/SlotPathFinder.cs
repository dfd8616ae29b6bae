/*
 * Computes a route of axis-parallel points between two connectors on the topology canvas, using a
 * line-probe search after Hightower's algorithm. GetConnectionLine stores both connectors and has
 * Init turn component rectangles and the bends of other connections into horizontal and vertical
 * obstacle lines. It then nudges each endpoint off other connections. Hightower lets the two ends
 * take turns casting escape lines, kept on each end's Point2, until a new line crosses one of the
 * other end's lines; PathDetermining traces both escape chains back from that crossing and
 * PathRefinement2 simplifies the result. The search keeps its working state in instance fields, so
 * an instance computes one route at a time; when the search fails, DefaultRoute retries with fewer
 * obstacles or draws an L shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.TopologyEditor.Views;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    public class SlotPathFinder : IPathFinder
    {
        /// <summary>
        /// Used only by the Line constructor, to report a segment that is neither horizontal nor
        /// vertical.
        /// </summary>
        private static readonly Log Logger = new(typeof(TopologyIconMarkup));

        /// <summary>
        /// Source of everything the router reads from the canvas: the Items list of components and
        /// connections, the linked scroll viewer and the zoom factor.
        /// </summary>
        private readonly TopologyDesignerViewModel _topologyDesignerViewModel;

        /// <summary>
        /// Ch receives horizontal obstacle edges: the top and bottom of each component and of each
        /// small box around another connection's bend. Cv receives the matching vertical edges.
        /// Both are cleared and refilled by MakeObstacleLines and by DefaultRoute, and every cover
        /// search reads them.
        /// </summary>
        private readonly List<Line> Ch = new();
        private readonly List<Line> Cv = new();

        /// <summary>
        /// Far ends for escape lines that no obstacle stops: ConstructEscapeLine runs to _areaLeft
        /// or _areaTop on the low side and to _areaWidth or _areaHeight on the high side. The width
        /// and height are overwritten in Init when a scroll viewer is linked, and otherwise keep
        /// the last value they had.
        /// </summary>
        private readonly double _areaTop = -20;
        private readonly double _areaLeft = -20;
        private double _areaWidth = 10020;
        private double _areaHeight = 10020;

        /// <summary>
        /// Set by ConstructEscapeLine when a newly built escape line crosses one of the target
        /// side's lines. It is cleared at the start of every ConstructEscapeLine and FindEscapeLine
        /// call, so it only speaks for the latest construction; Hightower, Escape and
        /// EscapeProcess2 test it right after building.
        /// </summary>
        private bool _intersectFlag = false;

        /// <summary>
        /// Step size in canvas units: how far past an obstacle end a new escape point is placed,
        /// and how far lines are slid per step in EscapeProcess2 and ReduceUTurns.
        /// </summary>
        private const double Unit = 10;

        /// <summary>
        /// _objectPoint is the escape point being extended in the current round. _startPoint and
        /// _targetPoint are the Point2 of the side now escaping and of the opposite side, swapped
        /// by Hightower each round, and _intersectPoint is where the two sides met. _origStart and
        /// _origEnd keep the source-side and sink-side Point2, so PathDetermining can read both
        /// escape chains whichever side found the crossing.
        /// </summary>
        private Point2 _objectPoint;
        private Point2 _targetPoint;
        private Point2 _intersectPoint;
        private Point2 _startPoint;
        private Point2 _origStart;
        private Point2 _origEnd;

        /// <summary>
        /// Perpendicular lines already claimed by tested candidate points. IsEscapePoint rejects a
        /// candidate whose perpendicular line coincides with one in these lists, which keeps the
        /// search from returning to the same line. Init empties them for each route.
        /// </summary>
        private readonly List<Line> _verticalEscapeLines = new();
        private readonly List<Line> _horizontalEscapeLines = new();
        /// <summary>
        /// Segments of every connection not attached to the current source connector. A point
        /// within 4 units of one of them counts as lying on it, which is how endpoints are nudged
        /// away and candidate escape points rejected.
        /// </summary>
        private readonly List<Line> _otherConnectionLines = new();

        /// <summary>
        /// Connectors of the route being built. They must be set before Init runs, because
        /// MakeObstacleLines skips connections that touch the source; DefaultRoute and
        /// PathDetermining also read sizes and out points from them.
        /// </summary>
        private ITopologyConnectionPoint _currentSourceConnectorViewModel;
        private ITopologyConnectionPoint _currentSinkConnectorViewModel;

        public SlotPathFinder(TopologyDesignerViewModel topologyDesignerViewModel)
        {
            _topologyDesignerViewModel = topologyDesignerViewModel;
        }

        public IEnumerable<Point> GetConnectionLine(ITopologyConnectionPoint source, ITopologyConnectionPoint sink)
        {
            _currentSourceConnectorViewModel = source;
            _currentSinkConnectorViewModel = sink;

            // The out points are copied into Point2 objects so the loops below can move them
            // without touching the connectors. Init must run after the connectors are stored and
            // before the first IsPointOnAnyConnectionLine call, since it builds the segment list
            // that call tests.
            var origStart = new Point2(_currentSourceConnectorViewModel.GetOutConnectionPoint());
            var origEnd = new Point2(_currentSinkConnectorViewModel.GetOutConnectionPoint());
            Init();

            var offset = 5;
            // Steps the start outward in the connector's out direction, 5 units at a time, until
            // it is clear of other connections. Example: a start at (100,200) facing Right, and
            // another connection's vertical segment at x=102 spanning y 150 to 250. Positions 100
            // and 105 are within 4 units of it, 110 is 8 away, so the start ends at (110,200).
            var flag = IsPointOnAnyConnectionLine(origStart);
            while (flag)
            {
                switch (_currentSourceConnectorViewModel.ConnectorOutDirection)
                {
                    case ConnectorOutDirection.Up:
                        origStart.Y -= offset;
                        break;
                    case ConnectorOutDirection.Down:
                        origStart.Y += offset;
                        break;
                    case ConnectorOutDirection.Right:
                        origStart.X += offset;
                        break;
                    case ConnectorOutDirection.Left:
                        origStart.X -= offset;
                        break;
                    // A direction other than the four listed ends the loop and leaves the point
                    // where it is, even if it still lies on a connection.
                    default:
                        flag = false;
                        break;
                }

                if (flag)
                {
                    flag = IsPointOnAnyConnectionLine(origStart);
                }
            }

            // Same nudging for the end point, driven by the sink connector's own out direction.
            flag = IsPointOnAnyConnectionLine(origEnd);
            while (flag)
            {
                switch (_currentSinkConnectorViewModel.ConnectorOutDirection)
                {
                    case ConnectorOutDirection.Up:
                        origEnd.Y -= offset;
                        break;
                    case ConnectorOutDirection.Down:
                        origEnd.Y += offset;
                        break;
                    case ConnectorOutDirection.Right:
                        origEnd.X += offset;
                        break;
                    case ConnectorOutDirection.Left:
                        origEnd.X -= offset;
                        break;
                    default:
                        flag = false;
                        break;
                }

                if (flag)
                {
                    flag = IsPointOnAnyConnectionLine(origEnd);
                }
            }

            // Hightower returns null only when both ends have run out of escape points;
            // DefaultRoute then retries with a smaller obstacle set.
            var hightowerRoute = Hightower(origStart, origEnd);

            return hightowerRoute != null ? hightowerRoute.ToArray() : DefaultRoute();
        }

        /// <summary>
        /// Draws a straight two-point line from the source connector's centre to a free canvas
        /// point, with no obstacle search. A sink point at exactly (0,0) yields an empty sequence
        /// instead.
        /// </summary>
        public IEnumerable<Point> GetConnectionLine(ITopologyConnectionPoint source, ConnectionPoint sinkPoint)
        {
            if (sinkPoint.Point.X == 0 && sinkPoint.Point.Y == 0)
            {
                return Array.Empty<Point>();
            }

            return new[]
            {
                new Point(source.Point.X + (source.Width / 2), source.Point.Y + (source.Height / 2)),
                sinkPoint.Point
            };
        }

        /// <summary>
        /// Rebuilds the obstacle lines for the current route. Each component rectangle adds its top
        /// and bottom edges to Ch and its left and right edges to Cv. Connections that touch the
        /// current source connector at either end, or have no points, are ignored. The others add
        /// their segments to _otherConnectionLines and a small box around each bend to the
        /// obstacles, so escape lines are stopped at those bends.
        /// </summary>
        private void MakeObstacleLines()
        {
            Cv.Clear();
            Ch.Clear();

            var components = _topologyDesignerViewModel.Items.Where(i => i is TopologyComponentViewModelBase)
                .Cast<TopologyComponentViewModelBase>().ToList();
            foreach (var componentViewModel in components)
            {
                var left = new Point2(componentViewModel.Left, componentViewModel.Top);
                var right = new Point2(componentViewModel.Left + componentViewModel.Width, componentViewModel.Top);
                var bottomLeft = new Point2(componentViewModel.Left, componentViewModel.Top + componentViewModel.Height);
                var bottomRight = new Point2(componentViewModel.Left + componentViewModel.Width, componentViewModel.Top + componentViewModel.Height);

                var topHorizontal = new Line(left, right);
                var bottomHorizontal = new Line(bottomLeft, bottomRight);
                var leftVertical = new Line(left, bottomLeft);
                var rightVertical = new Line(right, bottomRight);

                Ch.Add(topHorizontal);
                Ch.Add(bottomHorizontal);
                Cv.Add(leftVertical);
                Cv.Add(rightVertical);
            }

            var connectionVMs = _topologyDesignerViewModel.Items.Where(i => i is TopologyConnectionViewModel)
                .Cast<TopologyConnectionViewModel>().ToList();

            _otherConnectionLines.Clear();

            foreach (var connectionViewModel in connectionVMs)
            {
                if (connectionViewModel.SourceConnectorViewModel != _currentSourceConnectorViewModel
                    && connectionViewModel.SinkConnectorViewModel != _currentSourceConnectorViewModel
                    && connectionViewModel.ConnectionPoints != null)
                {
                    // A connection with n points yields n-1 segments, one between each
                    // neighbouring pair.
                    for (var i = 0; i < connectionViewModel.ConnectionPoints.Count() - 1; i++)
                    {
                        var start = new Point2(connectionViewModel.ConnectionPoints.ElementAt(i));
                        var end = new Point2(connectionViewModel.ConnectionPoints.ElementAt(i + 1));
                        var line = new Line(start, end);
                        _otherConnectionLines.Add(line);
                    }
                }
            }

            // Half side of the box placed around a bend: a bend at (200,300) becomes a 9 by 9 box
            // from (195.5,295.5) to (204.5,304.5). The loop below starts at 1 and stops before the
            // last point, so a connection's two end points get no box.
            var f = 4.5;
            foreach (var connectionViewModel in connectionVMs)
            {
                if (connectionViewModel.SourceConnectorViewModel == _currentSourceConnectorViewModel ||
                    connectionViewModel.SinkConnectorViewModel == _currentSourceConnectorViewModel ||
                    connectionViewModel.ConnectionPoints == null)
                {
                    continue;
                }
                for (var i = 1; i < connectionViewModel.ConnectionPoints.Count() - 1; i++)
                {
                    var corner = connectionViewModel.ConnectionPoints.ElementAt(i);
                    var topLeft = new Point2(corner.X - f, corner.Y - f);
                    var topRight = new Point2(corner.X + f, corner.Y - f);
                    var bottomLeft = new Point2(corner.X - f, corner.Y + f);
                    var bottomRight = new Point2(corner.X + f, corner.Y + f);
                    Ch.Add(new Line(topLeft, topRight));
                    Ch.Add(new Line(bottomLeft, bottomRight));
                    Cv.Add(new Line(topLeft, bottomLeft));
                    Cv.Add(new Line(topRight, bottomRight));
                }
            }
        }

        /// <summary>
        /// Sizes the search area to the scrolled content in canvas units. An extent of 2000 by 1500
        /// at zoom 2 gives an area of 1030 by 780, the extra 30 reaching past the content edge. The
        /// escape-line lists are emptied here, so candidates rejected on an earlier route do not
        /// block this one.
        /// </summary>
        private void Init()
        {
            var scrollViewer = (ScrollViewer)_topologyDesignerViewModel.LinkedScrollViewer;
            if (scrollViewer != null)
            {
                _areaWidth = (scrollViewer.ExtentWidth / _topologyDesignerViewModel.Zoom) + 30;
                _areaHeight = (scrollViewer.ExtentHeight / _topologyDesignerViewModel.Zoom) + 30;
            }
            MakeObstacleLines();
            _verticalEscapeLines.Clear();
            _horizontalEscapeLines.Clear();
        }

        private IEnumerable<Point> DefaultRoute()
        {
            // Fallback search. The obstacles are cut down to the source and sink components alone,
            // and the original out points are used without the nudging done in GetConnectionLine.
            // _otherConnectionLines is left as Init built it, so candidate points are still kept
            // clear of other connections.
            var movableItemViewModels = new List<TopologyComponentViewModelBase>
            {
                (TopologyComponentViewModelBase)_currentSourceConnectorViewModel.DataItem,
                (TopologyComponentViewModelBase)_currentSinkConnectorViewModel.DataItem
            };

            Cv.Clear();
            Ch.Clear();
            foreach (var itemViewModel in movableItemViewModels)
            {
                var left = new Point2(itemViewModel.Left, itemViewModel.Top);
                var right = new Point2(itemViewModel.Left + itemViewModel.Width, itemViewModel.Top);
                var bottomLeft = new Point2(itemViewModel.Left, itemViewModel.Top + itemViewModel.Height);
                var bottomRight = new Point2(itemViewModel.Left + itemViewModel.Width, itemViewModel.Top + itemViewModel.Height);

                Ch.Add(new Line(left, right));
                Ch.Add(new Line(bottomLeft, bottomRight));
                Cv.Add(new Line(left, bottomLeft));
                Cv.Add(new Line(right, bottomRight));
            }

            var origStart = new Point2(_currentSourceConnectorViewModel.GetOutConnectionPoint());
            var origEnd = new Point2(_currentSinkConnectorViewModel.GetOutConnectionPoint());

            var hightowerRoute = Hightower(origStart, origEnd);

            if (hightowerRoute != null)
            {
                return hightowerRoute.ToArray();
            }

            // If the reduced search also fails, two segments are drawn between the connector
            // centres. The variable named sink holds the source connector's centre, and source
            // holds the sink's. Example: centres (100,50) and (300,200) give (100,50), (100,200),
            // (300,200), first vertical then horizontal.
            var sink = new Point2(_currentSourceConnectorViewModel.Point);
            sink.X += _currentSourceConnectorViewModel.Width / 2;
            sink.Y += _currentSourceConnectorViewModel.Height / 2;

            var source = new Point2(_currentSinkConnectorViewModel.Point);
            source.X += _currentSinkConnectorViewModel.Width / 2;
            source.Y += _currentSinkConnectorViewModel.Height / 2;

            // L shaped line
            var route = new List<Point2>() { sink, new Point2(sink.X, source.Y), source };
            return ConvertPoints(route).ToArray();
        }

        private List<Point> Hightower(Point2 a, Point2 b)
        {
            // Both endpoints are stored before the alternation below swaps a and b, so _origStart
            // stays the source side and _origEnd the sink side. Both sides start with orientation
            // Both, so the first round casts a horizontal and a vertical line. Each point is also
            // its own first escape point: Escape starts there, and PathRefinement1 traces back to
            // it.
            _origStart = a;
            _origEnd = b;
            _startPoint = a;
            a.Orientation = Orientation.Both;
            b.Orientation = Orientation.Both;
            _intersectFlag = false;
            a.EscapePoints.Add(a);
            b.EscapePoints.Add(b);
            // Sides take turns: each pass lets a escape one step, then swaps a and b. A side
            // marked NoEscape is skipped but still swapped, so the other side keeps trying, and
            // only when both are stuck does the search give up. The loop is left only through a
            // return.
            while (!_intersectFlag)
            {
                if (a.NoEscape)
                {
                    if (b.NoEscape)
                    {
                        return null;
                    }
                }
                else
                {
                    // The escaping side extends from its newest escape point, and its lines are
                    // tested against the lines already built by the other side, which is passed as
                    // the target.
                    _objectPoint = a.EscapePoints.Last();
                    _startPoint = a;
                    _targetPoint = b;
                    Escape(a);
                    if (_intersectFlag)
                    {
                        return PathDetermining();
                    }
                }
                var temp = a;
                a = b;
                b = temp;
            }
            return null;
        }

        /// <summary>
        /// One escape step for p, starting from _objectPoint. Lines built here go into p's own
        /// HorizontalLines or VerticalLines, where the other side tests against them in its next
        /// turn. If none of them crosses the target's lines, a new escape point is sought, first
        /// past the nearest obstacle ends, then by sliding lines in from the covers. If both
        /// searches fail, p is marked NoEscape.
        /// </summary>
        private void Escape(Point2 p)
        {
            _intersectFlag = false;
            Line escapePoint;
            switch (_objectPoint.Orientation)
            {
                // Orientation Both casts horizontally first and returns as soon as that line hits,
                // so the vertical line is only built when needed.
                case Orientation.Both:
                    escapePoint = ConstructEscapeLine(_objectPoint, Orientation.Horizontal);
                    p.HorizontalLines.Add(escapePoint);
                    if (_intersectFlag)
                    {
                        return;
                    }
                    escapePoint = ConstructEscapeLine(_objectPoint, Orientation.Vertical);
                    p.VerticalLines.Add(escapePoint);
                    if (_intersectFlag)
                    {
                        return;
                    }
                    break;
                case Orientation.Horizontal:
                    escapePoint = ConstructEscapeLine(_objectPoint, Orientation.Horizontal);
                    p.HorizontalLines.Add(escapePoint);
                    break;
                case Orientation.Vertical:
                    escapePoint = ConstructEscapeLine(_objectPoint, Orientation.Vertical);
                    p.VerticalLines.Add(escapePoint);
                    break;
            }
            // No intersection line
            if (!_intersectFlag)
            {
                var escapePointTmp = EscapeProcess1(_objectPoint) ?? EscapeProcess2(_objectPoint);
                if (escapePointTmp == null)
                {
                    p.NoEscape = true;
                    return;
                }
                p.EscapePoints.Add(escapePointTmp);
            }
        }

        /// <summary>
        /// Looks for the next escape point past the end of a blocking obstacle. The endpoints of
        /// the nearest obstacle lines above and below p are tried nearest first, each giving a
        /// candidate Unit beyond that end on p's horizontal line. Example: p (100,50) with a
        /// covering line from (80,20) to (160,20); the end (80,20) lies left, so the candidate is
        /// (70,50). The first candidate that IsEscapePoint accepts and that is clear of other
        /// connections is returned. If none works, the same is done vertically with the left and
        /// right covers.
        /// </summary>
        private Point2 EscapeProcess1(Point2 p)
        {
            // Horizontal
            var tempPoint = new Point2(p);
            var cover = FindHorizontalCover(p);
            var points = new List<Point2>();
            foreach (var line in cover)
            {
                if (line == null)
                {
                    continue;
                }

                points.Add(line.Start);
                points.Add(line.End);
            }

            // Ties in distance from p are broken by distance to the target point, so among equally
            // near ends the one towards the other side is tried first.
            points = points.OrderBy(point => EuclideanDistance(p, point)).ThenBy(point => EuclideanDistance(_targetPoint, point)).ToList();

            foreach (var point in points)
            {
                var sign = Math.Sign(point.X - p.X);
                // An end straight above or below p gives sign 0, which becomes 1 so the candidate
                // still moves off p, to the right.
                sign = (sign == 0) ? 1 : sign;
                tempPoint.X = point.X + (Unit * sign);
                if (IsEscapePoint(tempPoint, p, Orientation.Horizontal) && !IsPointOnAnyConnectionLine(tempPoint))
                {
                    // A point found by moving horizontally escapes vertically next, and the other
                    // way round, so the route turns at each escape point.
                    tempPoint.Orientation = Orientation.Vertical;
                    return tempPoint;
                }
            }

            // Vertical
            tempPoint = new Point2(p);
            var vcover = FindVerticalCover(p);
            points = new List<Point2>();
            foreach (var line in vcover)
            {
                if (line == null)
                {
                    continue;
                }

                points.Add(line.Start);
                points.Add(line.End);
            }

            points = points.OrderBy(point => EuclideanDistance(p, point)).ThenBy(point => EuclideanDistance(_targetPoint, point)).ToList();

            foreach (var point in points)
            {
                var sign = Math.Sign(point.Y - p.Y);
                sign = (sign == 0) ? 1 : sign;
                tempPoint.Y = point.Y + (Unit * sign);
                if (IsEscapePoint(tempPoint, p, Orientation.Vertical) && !IsPointOnAnyConnectionLine(tempPoint))
                {
                    tempPoint.Orientation = Orientation.Horizontal;
                    return tempPoint;
                }
            }
            return null;
        }

        /// <summary>
        /// Fallback if the regular escape attempt fails.
        /// Moves escape lines step by step from the covering lines towards the point to find a way out.
        /// </summary>
        /// <param name="point">Point to escape from.</param>
        /// <returns>Escape point if a new valid one is found, otherwise null.</returns>
        private Point2 EscapeProcess2(Point2 point)
        {
            // Four start points, one on each cover line, aligned with point: index 0 on the line
            // above, 1 on the line to the right, 2 on the line below, 3 on the line to the left. A
            // missing cover leaves its slot null.
            var hCover = FindHorizontalCover(point);
            var vCover = FindVerticalCover(point);
            var startPoints = new Point2[4];
            if (hCover.First() != null)
            {
                startPoints[0] = new Point2(point.X, hCover.First().Start.Y);
            }

            if (vCover.Last() != null)
            {
                startPoints[1] = new Point2(vCover.Last().Start.X, point.Y);
            }

            if (hCover.Last() != null)
            {
                startPoints[2] = new Point2(point.X, hCover.Last().Start.Y);
            }

            if (vCover.First() != null)
            {
                startPoints[3] = new Point2(vCover.First().Start.X, point.Y);
            }

            // Each round adds i+1 for every direction that is null or within Unit of point, so the
            // total reaches 10 (1+2+3+4) only in a round where all four directions are used up.
            // Otherwise each live start steps Unit towards point and casts a line parallel to its
            // cover.
            var completelyFilled = 0;
            while (completelyFilled != 10)
            {
                completelyFilled = 0;
                for (var i = 0; i < 4; i++)
                {
                    Point2 start = startPoints[i];

                    if (start == null)
                    {
                        completelyFilled = completelyFilled + i + 1;

                        continue;
                    }

                    Line escapeLine;
                    switch (i + 1)
                    {
                        case 1:
                            // Example: point at Y 100 and the line above at Y 60. Lines are cast
                            // at Y 70, 80 and 90; once the start is at 90, the remaining gap of 10
                            // counts this direction as done.
                            if (point.Y - start.Y <= Unit)
                            {
                                completelyFilled = completelyFilled + i + 1;

                                continue;
                            }

                            start.Y += Unit;
                            escapeLine = ConstructEscapeLine(start, Orientation.Horizontal);
                            // Slid lines are added to _startPoint so the other side can hit them
                            // later, and ConstructEscapeLine may report a hit with the target
                            // right away.
                            _startPoint.HorizontalLines.Add(escapeLine);
                            break;
                        case 2:
                            if (start.X - point.X <= Unit)
                            {
                                completelyFilled = completelyFilled + i + 1;

                                continue;
                            }

                            start.X -= Unit;
                            escapeLine = ConstructEscapeLine(start, Orientation.Vertical);
                            _startPoint.VerticalLines.Add(escapeLine);
                            break;
                        case 3:
                            if (start.Y - point.Y <= Unit)
                            {
                                completelyFilled = completelyFilled + i + 1;

                                continue;
                            }

                            start.Y -= Unit;
                            escapeLine = ConstructEscapeLine(start, Orientation.Horizontal);
                            _startPoint.HorizontalLines.Add(escapeLine);
                            break;
                        case 4:
                            if (point.X - start.X <= Unit)
                            {
                                completelyFilled = completelyFilled + i + 1;

                                continue;
                            }

                            start.X += Unit;
                            escapeLine = ConstructEscapeLine(start, Orientation.Vertical);
                            _startPoint.VerticalLines.Add(escapeLine);
                            break;
                    }

                    if (_intersectFlag)
                    {
                        // startPoints[i] is the same object as start, so this returns the moved
                        // point. If the slid line hits nothing but EscapeProcess1 can escape from
                        // the moved point, the moved point itself becomes the new escape point.
                        return startPoints.ElementAt(i);
                    }

                    if (EscapeProcess1(start) != null)
                    {
                        return start;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Determine route.
        /// </summary>
        /// <returns>Hightower-path.</returns>
        private List<Point> PathDetermining()
        {
            // Assembles the route from the source connector's centre to the sink connector's
            // centre. When a centre and its out point differ in both X and Y, a corner at (out X,
            // centre Y) keeps the first and last segments axis-parallel. Between them come the
            // source side's escape chain, running from source to crossing, then the crossing
            // itself, then the sink side's chain from crossing to sink.
            var path = new List<Point2>();

            var tempStart = new Point2(_currentSourceConnectorViewModel.Point);
            var source = _currentSourceConnectorViewModel.GetOutConnectionPoint();
            tempStart.X += _currentSourceConnectorViewModel.Width / 2;
            tempStart.Y += _currentSourceConnectorViewModel.Height / 2;
            path.Add(tempStart);
            if (!CanvasPositions.AreCloseEnoughToBeEqual(tempStart.X, source.X) && !CanvasPositions.AreCloseEnoughToBeEqual(tempStart.Y, source.Y))
            {
                path.Add(new Point2(source.X, tempStart.Y));
            }

            var part1 = PathRefinement1(_origStart);
            // PathRefinement1 lists points from the crossing back to the origin, so the source
            // side is reversed to run forward.
            part1.Reverse();
            path.AddRange(part1);

            path.Add(_intersectPoint);

            path.AddRange(PathRefinement1(_origEnd));

            var tempEnd = new Point2(_currentSinkConnectorViewModel.Point);
            var sink = _currentSinkConnectorViewModel.GetOutConnectionPoint();
            tempEnd.X += _currentSinkConnectorViewModel.Width / 2;
            tempEnd.Y += _currentSinkConnectorViewModel.Height / 2;
            if (!CanvasPositions.AreCloseEnoughToBeEqual(tempEnd.X, sink.X) && !CanvasPositions.AreCloseEnoughToBeEqual(tempEnd.Y, sink.Y))
            {
                path.Add(new Point2(sink.X, tempEnd.Y));
            }
            path.Add(tempEnd);

            // The raw path may hold duplicates, collinear points and detours; PathRefinement2
            // edits the list in place before it is turned into WPF points.
            PathRefinement2(path);

            return ConvertPoints(path);
        }

        /// <summary>
        /// Add support-points and remove turns.
        /// </summary>
        /// <param name="p">Request to build path for (either source or sink).</param>
        /// <returns>Snaking result.</returns>
        private List<Point2> PathRefinement1(Point2 p)
        {
            // route is the side's live EscapePoints list, which is shortened here, so a Point2's
            // chain can be traced only once. Example: escape points P0, P1, P2, where P2 is the
            // first point found on the intersection line. P2 is kept, P2 and everything after it
            // are dropped, and the scan restarts against the perpendicular line through P2, which
            // can find P1 and then P0. The result runs from the crossing outward and ends when no
            // remaining point lies on the current line.
            var route = p.EscapePoints;
            var result = new List<Point2>();

            var lShaped = p.IntersectionLine;
            for (var i = 0; i < route.Count; i++)
            {
                var routePoint = route.ElementAt(i);
                if (IsPointOnLine(routePoint, lShaped))
                {
                    result.Add(routePoint);
                    // Intersection of lines. Remember which point this is and then discard
                    // the rest of this trace.
                    route.RemoveRange(i, route.Count - i);

                    // Start a new isophote on the line we've just stumbled upon.
                    var orientation = lShaped.Orientation == Orientation.Horizontal ? Orientation.Vertical : Orientation.Horizontal;
                    lShaped = FindEscapeLine(routePoint, orientation);

                    // Back up a step to avoid skipping a source/target point. As this only
                    // refers to the isophote - the actual connection between source and
                    // target is still intact.
                    i = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Remove flickering line and too close of turns
        /// </summary>
        /// <param name="route">Input path.</param>
        private void PathRefinement2(List<Point2> route)
        {
            // Order matters: U-turns are shortened first, which can leave coincident or collinear
            // points for the next three passes to remove, and the five-point flattening runs last
            // on the cleaned list.
            ReduceUTurns(route);
            RemoveDuplicatePoints(route);
            RemoveUnnecessaryPointsOnLine(route);
            RemoveUnnecessaryPointsOutsideLine(route);
            FlattenRoute1(route);
        }

        /// <summary>
        /// Remove vertical or horizontal lines where not needed
        /// </summary>
        /// <param name="route">The route to reduce.</param>
        private void ReduceUTurns(List<Point2> route)
        {
            // Looks at four consecutive points as two segments, i to i+1 and i+2 to i+3, with a
            // connecting segment between them. A copy of point i+1 is moved in Unit steps back
            // towards point i. At each step, a perpendicular escape line through it is tested
            // against the second segment, and the last position that still crosses it is kept.
            // Moving stops at another connection or at the first step whose line misses. It also
            // stops within Unit of point i's or i+3's coordinate, snapping to it for one last
            // test.
            for (var i = 0; i < route.Count - 3; i++)
            {
                var firstLine = new Line(route.ElementAt(i), route.ElementAt(i + 1));
                var o1 = firstLine.Orientation;
                var pF = new Point2(route.ElementAt(i + 1));
                var secondLine = new Line(route.ElementAt(i + 2), route.ElementAt(i + 3));
                var pS = new Point2(route.ElementAt(i + 1));

                Point2 intersect = null;
                if (o1 == Orientation.Horizontal)
                {
                    // sign is the direction from point i+1 back to point i. For a horizontal first
                    // segment from (0,50) to (100,50) it is -1, so tries are at X 90, 80 and so
                    // on.
                    var sign = Math.Sign(route.ElementAt(i).X - route.ElementAt(i + 1).X);
                    var found = true;
                    do
                    {
                        // Move point first line in direction of route start
                        pF.X += sign * Unit;
                        if (IsPointOnAnyConnectionLine(pF))
                        {
                            break;
                        }

                        var vertLine = FindEscapeLine(pF, Orientation.Vertical);
                        var tmp = GetIntersectionPoint(vertLine, secondLine);
                        if (tmp == null)
                        {
                            break;
                        }

                        pS.X = pF.X;
                        intersect = tmp;

                        // If we increment the line until it has the same X value as the route start or goal, then the line between can be removed.
                        Point2 newFirstLinePoint = null;
                        if (Math.Abs(pF.X - route.ElementAt(i).X) < Unit)
                        {
                            newFirstLinePoint = route.ElementAt(i);
                        }
                        else if (Math.Abs(pF.X - route.ElementAt(i + 3).X) < Unit)
                        {
                            newFirstLinePoint = route.ElementAt(i + 3);
                        }

                        if (newFirstLinePoint != null)
                        {
                            found = false;
                            pF = newFirstLinePoint;
                            vertLine = FindEscapeLine(pF, Orientation.Vertical);
                            tmp = GetIntersectionPoint(vertLine, secondLine);
                            if (tmp == null)
                            {
                                break;
                            }

                            pS.X = pF.X;
                            intersect = tmp;
                        }
                    } while (found);
                }
                else // firstLine.Orientation == Orientation.Vertical
                {
                    var sign = Math.Sign(route.ElementAt(i).Y - route.ElementAt(i + 1).Y);
                    var found = true;
                    do
                    {
                        // Move point first line in direction of route start
                        pF.Y += sign * Unit;
                        if (IsPointOnAnyConnectionLine(pF))
                        {
                            break;
                        }

                        var horzLine = FindEscapeLine(pF, Orientation.Horizontal);
                        var tmp = GetIntersectionPoint(horzLine, secondLine);
                        if (tmp == null)
                        {
                            break;
                        }

                        pS.Y = pF.Y;
                        intersect = tmp;

                        // If we increment the line until it has the same Y value as the route start or goal, then the line between can be removed.
                        Point2 newFirstLinePoint = null;
                        if (Math.Abs(pF.Y - route.ElementAt(i).Y) < Unit)
                        {
                            newFirstLinePoint = route.ElementAt(i);
                        }
                        else if (Math.Abs(pF.Y - route.ElementAt(i + 3).Y) < Unit)
                        {
                            newFirstLinePoint = route.ElementAt(i + 3);
                        }

                        if (newFirstLinePoint != null)
                        {
                            found = false;
                            pF = newFirstLinePoint;
                            horzLine = FindEscapeLine(pF, Orientation.Horizontal);
                            tmp = GetIntersectionPoint(horzLine, secondLine);
                            if (tmp == null)
                            {
                                break;
                            }

                            pS.Y = pF.Y;
                            intersect = tmp;
                        }
                    } while (found);
                }

                // Points i+1 and i+2 are replaced by pS, the moved point on the first segment's
                // line, and by the crossing on the second segment, so the connecting segment now
                // sits at the last working position.
                if (intersect != null)
                {
                    route.RemoveRange(i + 1, 2);
                    route.Insert(i + 1, pS);
                    route.Insert(i + 2, intersect);
                }
            }
        }

        /// <summary>
        /// Find a valid reroute in case a path-point is part of a converging line. If converging line found, the path-point can be removed. 
        /// </summary>
        /// <param name="route">The route to flatten.</param>
        private void FlattenRoute1(List<Point2> route)
        {
            // Takes five consecutive points and extends the first segment's line from point i+1
            // and the second segment's line from point i+3; if they cross, the three middle points
            // become that crossing. Example with nothing in the way: in (0,40), (100,40),
            // (100,90), (200,90), (200,140), the horizontal line through (100,40) crosses the
            // vertical line through (200,90) at (200,40). The route becomes (0,40), (200,40),
            // (200,140).
            for (var i = 0; i < route.Count - 4; i++)
            {
                var firstLine = new Line(route.ElementAt(i), route.ElementAt(i + 1));
                var secondLine = new Line(route.ElementAt(i + 3), route.ElementAt(i + 4));

                var escapeLine1 = FindEscapeLine(route.ElementAt(i + 1), firstLine.Orientation);
                var escapeLine2 = FindEscapeLine(route.ElementAt(i + 3), secondLine.Orientation);

                var intersection = GetIntersectionPoint(escapeLine1, escapeLine2);
                if (intersection != null)
                {
                    route.RemoveRange(i + 1, 3);
                    route.Insert(i + 1, intersection);
                }
            }
        }

        /// <summary>
        /// Remove unnecessary points from route and fix lines at start and end.
        /// </summary>
        /// <param name="route">Snake path to optimize.</param>
        private void RemoveUnnecessaryPointsOnLine(List<Point2> route)
        {
            // Needs three points to compare. At each end of the path, a second point that lies on
            // the straight line through the first and third is dropped: for (0,50), (40,50),
            // (90,50) the middle point goes.
            if (route.Count < 3)
            {
                return;
            }
            // On line snap at start of the path.
            if (CanvasPositions.AreCloseEnoughToBeEqual(route.ElementAt(0).Y, route.ElementAt(2).Y))
            {
                if (CanvasPositions.AreCloseEnoughToBeEqual(route.ElementAt(1).Y, route.ElementAt(0).Y))
                {
                    route.RemoveAt(1);
                }
            }
            else if (CanvasPositions.AreCloseEnoughToBeEqual(route.ElementAt(0).X, route.ElementAt(2).X) &&
                     CanvasPositions.AreCloseEnoughToBeEqual(route.ElementAt(1).X, route.ElementAt(0).X))
            {
                route.RemoveAt(1);
            }

            // The first removal may have left fewer than three points, so the end check is guarded
            // again.
            if (route.Count < 3)
            {
                return;
            }
            // On line snap at goal of the path.
            var index = route.Count - 1;
            if (CanvasPositions.AreCloseEnoughToBeEqual(route.ElementAt(index - 2).Y, route.ElementAt(index).Y))
            {
                if (CanvasPositions.AreCloseEnoughToBeEqual(route.ElementAt(index - 1).Y, route.ElementAt(index).Y))
                {
                    route.RemoveAt(index - 1);
                }
            }
            else if (CanvasPositions.AreCloseEnoughToBeEqual(route.ElementAt(index - 2).X, route.ElementAt(index).X) &&
                     CanvasPositions.AreCloseEnoughToBeEqual(route.ElementAt(index - 1).X, route.ElementAt(index).X))
            {
                route.RemoveAt(index - 1);
            }
        }

        /// <summary>
        /// Removes point from route if they coincide.
        /// </summary>
        /// <param name="route">List of points.</param>
        private void RemoveDuplicatePoints(List<Point2> route)
        {
            // Drops the later point of each coincident neighbouring pair; the next comparison
            // starts from the following index.
            for (var i = 0; i < route.Count - 1; i++)
            {
                if (route.ElementAt(i).Coincide(route.ElementAt(i + 1)))
                {
                    route.RemoveAt(i + 1);
                }
            }
        }

        /// <summary>
        /// Remove points not on a line, or lines inside another line, that is unnecessary between three points.
        /// </summary>
        /// <example>
        /// A = Unnecessary point, B = Necessary point:
        /// ooA
        /// o
        /// oB   
        /// </example>
        /// <param name="route">Snake path to optimize.</param>
        private void RemoveUnnecessaryPointsOutsideLine(List<Point2> route)
        {
            // Removes the middle of three consecutive points when all three share Y or all three
            // share X, as in (0,0), (0,30), (0,80).
            for (var i = 0; i < route.Count - 2; i++)
            {
                var first = route.ElementAt(i);
                var second = route.ElementAt(i + 1);
                var third = route.ElementAt(i + 2);

                if (CanvasPositions.AreCloseEnoughToBeEqual(first.Y, third.Y))
                {
                    if (CanvasPositions.AreCloseEnoughToBeEqual(second.Y, third.Y))
                    {
                        route.RemoveAt(i + 1);
                    }
                }
                else if (CanvasPositions.AreCloseEnoughToBeEqual(first.X, third.X))
                {
                    if (CanvasPositions.AreCloseEnoughToBeEqual(second.X, third.X))
                    {
                        route.RemoveAt(i + 1);
                    }
                }
            }
        }

        /// <summary>
        /// True when point lies within 4 units of, and strictly inside the span of, any segment of
        /// another connection.
        /// </summary>
        private bool IsPointOnAnyConnectionLine(Point2 point)
        {
            foreach (var line in _otherConnectionLines)
            {
                if (IsPointInVicinityOfLine(point, line))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Accepts a candidate escape point found by moving along originalPoint's horizontal or
        /// vertical line. The candidate must lie strictly inside the escape line from
        /// originalPoint, and the perpendicular line through it must not repeat one tested before.
        /// That perpendicular line is then recorded, even if a later test rejects the candidate.
        /// </summary>
        private bool IsEscapePoint(Point2 escapePoint, Point2 originalPoint, Orientation orientation)
        {
            if (orientation == Orientation.Horizontal)
            {
                var hCover = FindHorizontalCover(originalPoint);
                // First is the nearest obstacle above and Last the nearest at or below; either may
                // be null.
                var topHorLine = hCover.First();
                var bottomHorLine = hCover.Last();
                // ConstructEscapeLine overwrites _intersectPoint, the flag and the intersection
                // lines when it hits a target line. The values are saved and put back here so this
                // check cannot change the intersection the route is later built from.
                var tIP = _intersectPoint;
                var tFlag = _intersectFlag;
                var tStartLine = _startPoint.IntersectionLine;
                var tTargetLine = _targetPoint.IntersectionLine;
                var a = ConstructEscapeLine(originalPoint, orientation);
                _intersectPoint = tIP;
                _intersectFlag = tFlag;
                _startPoint.IntersectionLine = tStartLine;
                _targetPoint.IntersectionLine = tTargetLine;
                if (!IsPointOnLine(escapePoint, a))
                {
                    return false;
                }

                a = FindEscapeLine(escapePoint, Orientation.Vertical);
                foreach (var line in _verticalEscapeLines)
                {
                    if (line.Coincide(a))
                    {
                        return false;
                    }
                }

                _verticalEscapeLines.Add(a);
                if (topHorLine == null)
                {
                    return true;
                }

                // If the line above does not reach the candidate's X, the candidate has left its
                // shadow. It is still refused when another horizontal obstacle lying between that
                // line's height and the candidate's height spans the candidate's X. Otherwise the
                // bottom cover is checked the same way, and a candidate still under both covers is
                // accepted.
                if (!IsPointCoveredByLine(topHorLine, escapePoint, Orientation.Horizontal))
                {
                    foreach (var line in Ch)
                    {
                        if (IsInBetween(line.Start.Y, topHorLine.Start.Y, escapePoint.Y) && IsInBetween(escapePoint.X, line.Start.X, line.End.X))
                        {
                            return false;
                        }
                    }
                    return true;
                }

                if (bottomHorLine == null)
                {
                    return true;
                }

                if (!IsPointCoveredByLine(bottomHorLine, escapePoint, Orientation.Horizontal))
                {
                    foreach (var line in Ch)
                    {
                        if (IsInBetween(line.Start.Y, bottomHorLine.Start.Y, escapePoint.Y) && IsInBetween(escapePoint.X, line.Start.X, line.End.X))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

            // Only the vertical case continues past here; a horizontal candidate not settled above
            // is accepted.
            if (orientation != Orientation.Vertical)
            {
                return true;
            }

            // The vertical case mirrors the horizontal one, using the left and right covers, the
            // horizontal escape-line list and Cv.
            var cover = FindVerticalCover(originalPoint);
            var leftVertLine = cover.First();
            var rightVertLine = cover.Last();
            // Same save and restore of the intersection state as in the horizontal branch, for the
            // same reason.
            var tIP2 = _intersectPoint;
            var tFlag2 = _intersectFlag;
            var tStartLine2 = _startPoint.IntersectionLine;
            var tTargetLine2 = _targetPoint.IntersectionLine;
            var b = ConstructEscapeLine(originalPoint, orientation);
            _intersectPoint = tIP2;
            _intersectFlag = tFlag2;
            _startPoint.IntersectionLine = tStartLine2;
            _targetPoint.IntersectionLine = tTargetLine2;
            if (!IsPointOnLine(escapePoint, b))
            {
                return false;
            }

            b = FindEscapeLine(escapePoint, Orientation.Horizontal);
            foreach (var line in _horizontalEscapeLines)
            {
                if (line.Coincide(b))
                {
                    return false;
                }
            }

            _horizontalEscapeLines.Add(b);
            if (leftVertLine == null)
            {
                return true;
            }

            if (!IsPointCoveredByLine(leftVertLine, escapePoint, Orientation.Vertical))
            {
                foreach (var line in Cv)
                {
                    if (IsInBetween(line.Start.X, leftVertLine.Start.X, escapePoint.X) && IsInBetween(escapePoint.Y, line.Start.Y, line.End.Y))
                    {
                        return false;
                    }
                }
                return true;
            }

            if (rightVertLine == null)
            {
                return true;
            }

            if (!IsPointCoveredByLine(rightVertLine, escapePoint, Orientation.Vertical))
            {
                foreach (var line in Cv)
                {
                    if (IsInBetween(line.Start.X, rightVertLine.Start.X, escapePoint.X) && IsInBetween(escapePoint.Y, line.Start.Y, line.End.Y))
                    {
                        return false;
                    }
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Finds the nearest horizontal obstacle above p and the nearest at or below p, among lines
        /// whose X span includes p.X, ends counted. The list always has two entries, top first then
        /// bottom, and either may be null. Example: p (50,100) with lines at Y 20, 80 and 140, all
        /// spanning X 0 to 100, gives the line at 80 and the line at 140.
        /// </summary>
        private List<Line> FindHorizontalCover(Point2 p)
        {
            Line horLineTop = null; // Points' horizontal line above
            Line horLineBottom = null; // Points' horizontal line beneath

            var horLines = new List<Line>();
            foreach (var line in Ch)
            {
                if (!IsPointCoveredByLine(line, p, Orientation.Horizontal))
                {
                    continue;
                }

                if (line.Start.Y < p.Y)
                {
                    // Top line
                    if (horLineTop != null)
                    {
                        if (line.Start.Y > horLineTop.Start.Y)
                        {
                            horLineTop = line;
                        }
                    }
                    else
                    {
                        horLineTop = line;
                    }
                }
                else if (line.Start.Y >= p.Y)
                {
                    // Bottom line
                    if (horLineBottom != null)
                    {
                        if (line.Start.Y < horLineBottom.Start.Y)
                        {
                            horLineBottom = line;
                        }
                    }
                    else
                    {
                        horLineBottom = line;
                    }
                }
            }
            horLines.Add(horLineTop);
            horLines.Add(horLineBottom);
            return horLines;
        }

        /// <summary>
        /// Same search along X: the nearest vertical obstacle strictly left of p and the nearest at
        /// or right of p, among lines whose Y span includes p.Y, with the left entry first.
        /// </summary>
        private List<Line> FindVerticalCover(Point2 p)
        {
            Line vertLineLeft = null; // Points' vertical line to the left
            Line vertLineRight = null; // Points' vertical line to the right

            var vertLines = new List<Line>();
            foreach (var line in Cv)
            {
                if (!IsPointCoveredByLine(line, p, Orientation.Vertical))
                {
                    continue;
                }

                if (line.Start.X < p.X)
                {
                    // Left line
                    if (vertLineLeft != null)
                    {
                        if (line.Start.X > vertLineLeft.Start.X)
                        {
                            vertLineLeft = line;
                        }
                    }
                    else
                    {
                        vertLineLeft = line;
                    }
                }
                else if (line.Start.X >= p.X)
                {
                    // Right line
                    if (vertLineRight != null)
                    {
                        if (line.Start.X < vertLineRight.Start.X)
                        {
                            vertLineRight = line;
                        }
                    }
                    else
                    {
                        vertLineRight = line;
                    }
                }
            }
            vertLines.Add(vertLineLeft);
            vertLines.Add(vertLineRight);
            return vertLines;
        }

        /// <summary>
        /// Inclusive span test along the given axis; the line's own position on the other axis is
        /// ignored.
        /// </summary>
        private bool IsPointCoveredByLine(Line line, Point2 p, Orientation orientation)
        {
            switch (orientation)
            {
                case Orientation.Horizontal:
                    {
                        var horMin = Math.Min(line.Start.X, line.End.X);
                        var horMax = Math.Max(line.Start.X, line.End.X);
                        return (horMin <= p.X) && (p.X <= horMax);
                    }
                case Orientation.Vertical:
                    {
                        var vertMin = Math.Min(line.Start.Y, line.End.Y);
                        var vertMax = Math.Max(line.Start.Y, line.End.Y);
                        return (vertMin <= p.Y) && (p.Y <= vertMax);
                    }

                default:
                    return false;
            }
        }

        /// <summary>
        /// Find constructed escape line or construct new escape line.
        /// </summary>
        /// <param name="p">Point for incoming line.</param>
        /// <param name="orientation">Orientation from point.</param>
        /// <returns>Escape line.</returns>
        private Line FindEscapeLine(Point2 p, Orientation orientation)
        {
            // Builds the same bounded line as ConstructEscapeLine, but for refining a finished
            // path. The unbounded low side runs from 0 instead of _areaLeft or _areaTop, no
            // crossing is recorded, and _intersectFlag is left cleared.
            _intersectFlag = false;
            Line line;

            if (orientation == Orientation.Horizontal)
            {
                // Hor line
                var cover = FindVerticalCover(p);
                var x1 = cover.First() == null ? 0 : cover.First().Start.X;
                var x2 = cover.Last() == null ? _areaWidth : cover.Last().Start.X;
                var start = new Point2(x1, p.Y);
                var end = new Point2(x2, p.Y);

                line = new Line(start, end);
                foreach (var vline in _targetPoint.VerticalLines)
                {
                    // If the line intersects any of the constructed vertical target lines,
                    // then we can safely use the line that is already constructed.
                    if (GetIntersectionPoint(line, vline) != null)
                    {
                        return line;
                    }
                }
            }
            else
            {
                // Orientation.Vertical
                var cover = FindHorizontalCover(p);
                var y1 = cover.First() == null ? 0 : cover.First().Start.Y;
                var y2 = cover.Last() == null ? _areaHeight : cover.Last().Start.Y;
                var start = new Point2(p.X, y1);
                var end = new Point2(p.X, y2);

                line = new Line(start, end);
                foreach (var hline in _targetPoint.HorizontalLines)
                {
                    // If the line intersects any of the constructed horizontal target lines,
                    // then we can safely use the line that is already constructed.
                    if (GetIntersectionPoint(line, hline) != null)
                    {
                        return line;
                    }
                }
            }

            return line;
        }

        /// <summary>
        /// Builds the line through p in the given orientation, running between the nearest
        /// obstacles on either side or to the area bounds. If it crosses a line built by the target
        /// side, it records the crossing, sets this line as the start side's intersection line and
        /// the crossed line as the target's, and sets _intersectFlag. The first such line in the
        /// target's list wins.
        /// </summary>
        private Line ConstructEscapeLine(Point2 p, Orientation orientation)
        {
            _intersectFlag = false;
            Line line;

            if (orientation == Orientation.Horizontal)
            {
                // Hor line
                var cover = FindVerticalCover(p);
                var x1 = cover.First() == null ? _areaLeft : cover.First().Start.X;
                var x2 = cover.Last() == null ? _areaWidth : cover.Last().Start.X;
                var start = new Point2(x1, p.Y);
                var end = new Point2(x2, p.Y);

                line = new Line(start, end);
                foreach (var vLine in _targetPoint.VerticalLines)
                {
                    var iPoint = GetIntersectionPoint(line, vLine);
                    if (iPoint != null)
                    {
                        _intersectFlag = true;
                        _intersectPoint = iPoint;
                        _startPoint.IntersectionLine = line;
                        _targetPoint.IntersectionLine = vLine;
                        return line;
                    }
                }
            }
            else
            {
                // Ver line. Orientation.Vertical
                var cover = FindHorizontalCover(p);
                var y1 = cover.First() == null ? _areaTop : cover.First().Start.Y;
                var y2 = cover.Last() == null ? _areaHeight : cover.Last().Start.Y;
                var start = new Point2(p.X, y1);
                var end = new Point2(p.X, y2);

                line = new Line(start, end);
                foreach (var hLine in _targetPoint.HorizontalLines)
                {
                    var iPoint = GetIntersectionPoint(line, hLine);
                    if (iPoint != null)
                    {
                        _intersectFlag = true;
                        _intersectPoint = iPoint;
                        _startPoint.IntersectionLine = line;
                        _targetPoint.IntersectionLine = hLine;
                        return line;
                    }
                }
            }
            return line;
        }

        /// <summary>
        /// Get intersection point from two lines.
        /// </summary>
        /// <param name="line1">First line.</param>
        /// <param name="line2">Second line.</param>
        /// <returns>Intersection, if lines do intersect. Otherwise null.</returns>
        private Point2 GetIntersectionPoint(Line line1, Line line2)
        {
            // Expects one horizontal and one vertical line, in either order, and reports a
            // crossing only strictly inside both. Example: horizontal y=50 from x 0 to 200 and
            // vertical x=100 from y 0 to 100 give (100,50). A vertical line ending exactly at y=50
            // gives null, and two parallel lines give null because the strict test on a
            // zero-length span fails.
            if (IsInBetween(line1.Start.Y, line2.Start.Y, line2.End.Y) && IsInBetween(line2.Start.X, line1.Start.X, line1.End.X))
            {
                return new Point2(line2.Start.X, line1.Start.Y);
            }

            if (IsInBetween(line1.Start.X, line2.Start.X, line2.End.X) && IsInBetween(line2.Start.Y, line1.Start.Y, line1.End.Y))
            {
                return new Point2(line1.Start.X, line2.Start.Y);
            }

            return null;
        }

        /// <summary>
        /// The point must sit on the line within the CanvasPositions tolerance and strictly between
        /// its ends; a line that is neither vertical nor horizontal contains no point.
        /// </summary>
        private bool IsPointOnLine(Point2 point, Line line)
        {
            if (CanvasPositions.AreCloseEnoughToBeEqual(line.Start.X, line.End.X))
            {
                // Vertical
                if (!CanvasPositions.AreCloseEnoughToBeEqual(point.X, line.Start.X))
                {
                    return false;
                }
                return IsInBetween(point.Y, line.Start.Y, line.End.Y);
            }
            if (CanvasPositions.AreCloseEnoughToBeEqual(line.Start.Y, line.End.Y))
            {
                // Horizontal
                if (!CanvasPositions.AreCloseEnoughToBeEqual(point.Y, line.Start.Y))
                {
                    return false;
                }
                return IsInBetween(point.X, line.Start.X, line.End.X);
            }
            return false;
        }

        /// <summary>
        /// Like IsPointOnLine, but allows up to 4 units of offset across the line; the span along
        /// it is still strict.
        /// </summary>
        private bool IsPointInVicinityOfLine(Point2 point, Line line)
        {
            if (CanvasPositions.AreCloseEnoughToBeEqual(line.Start.X, line.End.X))
            {
                // Vertical
                if (Math.Abs(point.X - line.Start.X) > 4)
                {
                    return false;
                }
                return IsInBetween(point.Y, line.Start.Y, line.End.Y);
            }
            if (CanvasPositions.AreCloseEnoughToBeEqual(line.Start.Y, line.End.Y))
            {
                // Horizontal
                if (Math.Abs(point.Y - line.Start.Y) > 4)
                {
                    return false;
                }
                return IsInBetween(point.X, line.Start.X, line.End.X);
            }
            return false;
        }

        /// <summary>
        /// Strict test with the borders in either order: 5 is between 0 and 10 and between 10 and
        /// 0, while 0 and 10 themselves are not.
        /// </summary>
        private bool IsInBetween(double value, double border1, double border2)
        {
            double smaller;
            double bigger;
            if (border1 < border2)
            {
                smaller = border1;
                bigger = border2;
            }
            else
            {
                smaller = border2;
                bigger = border1;
            }
            return (smaller < value) && (value < bigger);
        }

        /// <summary>
        /// Used only to order candidate ends in EscapeProcess1.
        /// </summary>
        private double EuclideanDistance(Point2 p1, Point2 p2)
        {
            var x = p1.X - p2.X;
            var y = p1.Y - p2.Y;

            return Math.Sqrt(x * x + y * y);
        }
        private List<Point> ConvertPoints(List<Point2> points)
        {
            var res = new List<Point>();
            foreach (var point in points)
            {
                res.Add(new Point(point.X, point.Y));
            }
            return res;
        }

        /// <summary>
        /// Axis-parallel segment whose Start is the lower-Y end for vertical lines and the lower-X
        /// end for horizontal ones, so span tests and Coincide can compare ends directly.
        /// </summary>
        internal class Line
        {
            internal Line(Point2 start, Point2 end)
            {
                var vertical = CanvasPositions.AreCloseEnoughToBeEqual(start.X, end.X);
                var horizontal = CanvasPositions.AreCloseEnoughToBeEqual(start.Y, end.Y);

                if (!vertical && !horizontal)
                {
                    // A diagonal segment is only logged; it is still built with its ends
                    // unswapped, and Orientation reports it as horizontal.
                    Logger.Error("Lines is not horizontal or vertical");
                }

                Start = start;
                End = end;
                if (vertical && start.Y > end.Y)
                {
                    Start = end;
                    End = start;
                }

                if (horizontal && start.X > end.X)
                {
                    Start = end;
                    End = start;
                }
            }

            internal Point2 Start { get; }

            internal Point2 End { get; }

            /// <summary>
            /// Because the constructor orders the ends, two axis-parallel lines built in opposite
            /// directions still coincide.
            /// </summary>
            internal bool Coincide(Line line)
            {
                return CanvasPositions.AreCloseEnoughToBeEqual(Start.X, line.Start.X)
                    && CanvasPositions.AreCloseEnoughToBeEqual(Start.Y, line.Start.Y)
                    && CanvasPositions.AreCloseEnoughToBeEqual(End.X, line.End.X)
                    && CanvasPositions.AreCloseEnoughToBeEqual(End.Y, line.End.Y);
            }


            /// <summary>
            /// A zero-length line counts as vertical.
            /// </summary>
            internal Orientation Orientation => CanvasPositions.AreCloseEnoughToBeEqual(Start.X, End.X) 
                    ? Orientation.Vertical
                    : Orientation.Horizontal;
        }

        /// <summary>
        /// Mutable point that also carries one side's search state: its escape chain, the lines
        /// cast from it and the line where it met the other side. Being a class, it is shared by
        /// reference, so moving a point that is also held in a list moves it there too.
        /// </summary>
        internal class Point2
        {
            internal Point2(Point p) : this(p.X, p.Y) { }

            /// <summary>
            /// Copies position, intersection line, NoEscape and orientation, but starts with empty
            /// line and escape-point lists.
            /// </summary>
            internal Point2(Point2 p) : this(p.X, p.Y)
            {
                IntersectionLine = p.IntersectionLine;
                NoEscape = p.NoEscape;
                Orientation = p.Orientation;
            }

            internal Point2(double x, double y)
            {
                X = x;
                Y = y;

                NoEscape = false;
                HorizontalLines = new List<Line>();
                VerticalLines = new List<Line>();
                EscapePoints = new List<Point2>();
            }

            internal double X { get; set; }
            internal double Y { get; set; }

            internal List<Line> HorizontalLines { get; }

            internal List<Line> VerticalLines { get; }

            internal List<Point2> EscapePoints { get; }

            internal Line IntersectionLine { get; set; }

            internal bool NoEscape { get; set; }

            internal Orientation Orientation { get; set; }

            internal bool Coincide(Point2 p)
            {
                if (p == null)
                {
                    return false;
                }

                return CanvasPositions.AreCloseEnoughToBeEqual(X, p.X) && CanvasPositions.AreCloseEnoughToBeEqual(Y, p.Y);
            }

            public override string ToString()
            {
                return $"{X},{Y}";
            }
        }

        /// <summary>
        /// Both is assigned only to the two route ends at the start of Hightower, telling Escape to
        /// cast in both directions.
        /// </summary>
        internal enum Orientation
        {
            Horizontal = 0,
            Vertical = 1,
            Both = 2
        }
    }
}
