/*
 * Builds right-angled polylines between connectors of topology items placed on a grid of slots
 * spaced a fixed distance apart. The first GetConnectionLine overload turns a sink connector into
 * an exact point beside or above its item. It then passes that point to the second overload, which
 * routes from the source. Routing measures the distance between the two ends in slot units on each
 * axis. It emits a short tunnel leg at each end with grid-aligned legs between them, and step
 * counts within 0.01 of a whole number are treated as that number.
 */
using System.Collections.Generic;
using System.Windows;
using Zallevia.ToolSuite.TopologyEditor.Helpers;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.TopologyEditor.Views;

namespace Zallevia.SuiteFundamentals.TopologyEditor.Helpers
{
    public class VerticalSlotPathFinder : IPathFinder
    {
        /// <summary>
        /// Half the connector height: the gap between an item's edge and the point where a line
        /// attaches.
        /// </summary>
        private readonly double _connector;
        private readonly double _tunnel;
        private readonly double _slot;

        public VerticalSlotPathFinder(double connectorHeight, double slotDistance, double slotSize)
        {
            _connector = connectorHeight / 2d;
            _slot = slotDistance;
            // Tunnel is the straight leg from a connector into the free channel between slots;
            // e.g. connectorHeight 10, slotDistance 100 and slotSize 60 give (100-60)/2-5 = 15.
            _tunnel = (slotDistance - slotSize) / 2d - _connector;
        }

        /// <summary>
        /// Calculates the visible connection line between source and sink.
        /// </summary>
        /// <param name="source">Source connector.</param>
        /// <param name="sink">Sink connector.</param>
        /// <returns>Line path from source to sink.</returns>
        public IEnumerable<Point> GetConnectionLine(ITopologyConnectionPoint source, ITopologyConnectionPoint sink)
        {
            // A right-facing sink is reached at the vertical middle of its right edge, and any
            // other direction at its top centre, each pushed outward by half a connector.
            if (sink.ConnectorOutDirection == ConnectorOutDirection.Right)
            {
                return GetConnectionLine(source, new ConnectionPoint(new Point(sink.DataItem.Left + sink.DataItem.Width + _connector,
                       sink.DataItem.Top + sink.DataItem.Height / 2d)));
            }
            return GetConnectionLine(source, new ConnectionPoint(new Point(sink.DataItem.Left + sink.DataItem.Width / 2d,
                   sink.DataItem.Top - _connector)));
        }

        /// <summary>
        /// Calculates the visible connection line between a source connection and an exact position.
        /// </summary>
        /// <param name="source">Source connector.</param>
        /// <param name="sinkConnectionPoint">Destination point.</param>
        /// <returns>Line path from source to sinkPoint.</returns>
        public IEnumerable<Point> GetConnectionLine(ITopologyConnectionPoint source, ConnectionPoint sinkConnectionPoint)
        {
            var sinkPoint = sinkConnectionPoint.Point;
            var ret = new List<Point>();
            if (source.ConnectorOutDirection == ConnectorOutDirection.Right)
            {
                ret.Add(new Point(source.DataItem.Left + source.DataItem.Width + _connector,
                    source.DataItem.Top + source.DataItem.Height / 2d));
                // Step counts give the offset from the source's attachment point in slot units, so
                // the legs below can be sized as multiples of _slot.
                var horizontalSteps = (sinkPoint.X - _connector - source.DataItem.Left - source.DataItem.Width) / _slot;
                var verticalSteps = (sinkPoint.Y - source.DataItem.Height / 2d - source.DataItem.Top) / _slot;
                ret.Add(new Point(ret[0].X + _tunnel, ret[0].Y));
                // Same column: go out along the tunnel, straight up or down, and back, ending
                // exactly at the sink point.
                if (horizontalSteps > -0.01 && horizontalSteps < 0.01)
                {
                    ret.Add(new Point(ret[1].X, ret[1].Y + _slot * verticalSteps));
                    ret.Add(new Point(ret[2].X - _tunnel, ret[2].Y));
                    return ret;
                }
                // Otherwise the route drops half a slot into the channel, crosses horizontally,
                // and then covers the remaining vertical distance minus that half slot.
                ret.Add(new Point(ret[1].X, ret[1].Y + _slot / 2d));
                ret.Add(new Point(ret[2].X + _slot * horizontalSteps, ret[2].Y));
                ret.Add(new Point(ret[3].X, ret[3].Y + _slot * (verticalSteps - 0.5)));
                ret.Add(new Point(ret[4].X - _tunnel, ret[4].Y));
                return ret;
            }
            // For an Up source the path starts at the sink point and both step counts are negated,
            // so the same downward legs apply.
            bool sourceTop = source.ConnectorOutDirection == ConnectorOutDirection.Up;
            ret.Add(sourceTop ? new Point(sinkPoint.X, sinkPoint.Y) :
                new Point(source.DataItem.Left + source.DataItem.Width / 2d,
                    source.DataItem.Top + source.DataItem.Height + _connector));
            var horSteps = (sinkPoint.X - source.DataItem.Width / 2d - source.DataItem.Left) / _slot * (sourceTop ? -1 : 1);
            var vertSteps = (sinkPoint.Y + (sourceTop ? -_connector - source.DataItem.Height : _connector) - source.DataItem.Top) / _slot * (sourceTop ? -1 : 1);
            // Exactly one slot below and in the same column: a single vertical segment two tunnels
            // long.
            if (vertSteps > 0.99 && vertSteps < 1.01 && horSteps > -0.01 && horSteps < 0.01)
            {
                ret.Add(new Point(ret[0].X, ret[0].Y + _tunnel + _tunnel));
                return ret;
            }
            ret.Add(new Point(ret[0].X, ret[0].Y + _tunnel));
            if (vertSteps > 0.99 && vertSteps < 1.01)
            {
                // In this branch vertSteps is near 1 and horSteps is not near 0, so offset is 0
                // for either sign; e.g. horSteps 2 gives -1 + 0.5*2 = 0.
                var offset = (horSteps > -0.01 ? (horSteps < 0.01 ? 0 : -1) : 1) +
                        (horSteps < -0.01 ? -0.5 : 0.5) * ((vertSteps > 0.99 && vertSteps < 1.01) ? 2 : 1);
                ret.Add(new Point(ret[1].X + _slot * (horSteps + offset), ret[1].Y));
                ret.Add(new Point(ret[2].X, ret[2].Y + _tunnel));
                return ret;
            }
            ret.Add(new Point(ret[1].X + _slot / 2d, ret[1].Y));
            ret.Add(new Point(ret[2].X, ret[2].Y + _slot * (vertSteps - 1)));
            // offset2 is -0.5 whatever the sign of horSteps, which cancels the half slot added
            // above, so the total horizontal shift is _slot*horSteps.
            double offset2 = (horSteps > -0.01 ? -1 : 0) +
                             (horSteps < -0.01 ? -0.5 : 0.5) * ((vertSteps > 0.99 && vertSteps < 1.01) ? 2 : 1);
            ret.Add(new Point(ret[3].X + _slot * (horSteps + offset2), ret[3].Y));
            ret.Add(new Point(ret[4].X, ret[4].Y + _tunnel));
            return ret;
        }
    }
}
