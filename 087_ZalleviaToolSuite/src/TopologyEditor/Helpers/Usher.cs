/*
 * Arranges topology component view models on a canvas of fixed size by moving their top-left
 * positions: an automatic tree layout, alignment of a set of components to a shared edge, and
 * snapping to free 10-unit grid slots. The automatic layout puts childless roots in a wrapping
 * row. It then lays out each other root's subtree depth-first, to the right and downward, with the
 * position writes queued on the captured dispatcher, and finally snaps the whole set as one group.
 * The four align methods choose an anchor edge, visit components nearest the anchor first and
 * slide each one along one axis until it no longer collides. Every placement ends in IsSlotFree,
 * which tests a candidate rectangle against other components, padded by a 25-unit margin, and
 * against connection polylines; SnapToNearest's widening ring search is the fallback when a
 * one-axis slide runs out of room.
 */
namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Threading;
    using Zallevia.ComponentData;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ToolSuite.Managers.Selection;
    using Zallevia.ToolSuite.SDK.Threading;
    using Zallevia.ToolSuite.TopologyEditor.ViewModels;
    using Zallevia.ToolSuite.ViewModels.TopologyDesigner;

    /// <summary>
    /// A class for sorting the <see cref="TopologyComponentViewModel"/>s of an <see cref="TopologyGraph"/>
    /// where it aims to eliminate overlapping to the greatest extent possible.
    /// </summary>
    public class Usher
    {
        /// <summary>
        /// Graph used to find root components and to resolve a connector to the child component it
        /// leads to within a given component set.
        /// </summary>
        private readonly TopologyGraph _topologyGraph;
        /// <summary>
        /// Canvas bounds that limit every search and trigger the row wrap in the automatic layout;
        /// positions are checked against the range 0..width and 0..height.
        /// </summary>
        private readonly double _canvasWidth;
        private readonly double _canvasHeight;

        /// <summary>
        /// Captured when the Usher is constructed; both automatic layout methods set positions
        /// through its Dispatcher at Background priority rather than directly on the awaiting
        /// thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        /// <summary>
        /// Gap added to the right and bottom edges in collision and next-row tests, so two
        /// components count as free only when at least 25 units lie between them on one axis.
        /// </summary>
        private const double _marginBetweenComponents = 25;
        /// <summary>
        /// Step size for grid rounding, for the ring search in SnapToNearest and for the one-axis
        /// slides.
        /// </summary>
        private const double _gridSpacing = 10;

        /// <summary>
        /// Initializes a new instance of the <see cref="Usher"/> class.
        /// </summary>
        /// <param name="topologyGraph">The topology graph to use.</param>
        /// <param name="canvasWidth">The canvas width for the sorting algorithm.</param>
        /// <param name="canvasHeight">The canvas height for the sorting algorithm.</param>
        public Usher(TopologyGraph topologyGraph, double canvasWidth, double canvasHeight)
        {
            _topologyGraph = topologyGraph;
            _canvasWidth = canvasWidth;
            _canvasHeight = canvasHeight;
        }

        /// <summary>
        /// Exposes the fixed 10-unit step so callers can snap to the same grid.
        /// </summary>
        public double GridSpacing => _gridSpacing;

        /// <summary>
        /// Lays out the given components as a forest. Roots with no child inside the set go first
        /// in a row, then each remaining root's tree goes below them, each tree 100 units below the
        /// previous one. An empty set returns at once, which keeps the Min and Max calls below from
        /// running on empty input.
        /// </summary>
        public async System.Threading.Tasks.Task AutoAlignComponentsAsync(ICollection<TopologyComponentViewModel> components, ICollection<SelectableTopologyItemViewModelBase> items)
        {
            if (!components.Any())
            {
                return;
            }

            // Roots are resolved against the given set only, so the graph's answer depends on
            // which components were passed in.
            var rootComponents = _topologyGraph.GetRootComponents(components)
                .Select(c => c.ViewModel)
                .ToList();

            // X and Y are minimised separately, so the start point can be a corner no single
            // component occupies; for example, components at (30,200) and (100,50) start at
            // (30,50).
            var startPoint = CalculateStartPoint(components);
            var placePoint = startPoint;

            // Placing leaf nodes firstly on the left corner
            var soloComponents = rootComponents.Where(c => IsLeafNode(c, components)).ToList();
            // Only grows while lone roots are placed, so the wrap height is always taken from
            // components in the current run.
            var placedSoloComponents = new List<TopologyComponentViewModel>();
            foreach (var soloComponent in soloComponents)
            {
                // placePoint is a struct, but the lambda captures the variable itself, so the X
                // and Y changes made inside each dispatched call carry over to the next loop pass.
                // Each call is awaited before the next root is queued.
                await _uiContext.Dispatcher.InvokeAsync(
                    () =>
                    {
                        soloComponent.SetPosition(placePoint.X, placePoint.Y);
                        placedSoloComponents.Add(soloComponent);

                        // The wrap is decided after placing, from this component's right edge plus
                        // 50. For example, with start X 0, width 100 and canvas width 300, the
                        // next X becomes 150 and then 300; the third component's limit of 450
                        // sends the next one to a new row, 50 below the tallest placed bottom.
                        var horizontalLimit = soloComponent.Left + soloComponent.Width + 50;
                        if (horizontalLimit > _canvasWidth)
                        {
                            placePoint.X = startPoint.X;
                            placePoint.Y = placedSoloComponents.Max(c => c.Top + c.Height) + 50;
                        }
                        else
                        {
                            placePoint.X = horizontalLimit;
                        }
                    },
                    DispatcherPriority.Background);
            }

            // Without lone roots the first tree starts at the start point itself.
            if (soloComponents.Any())
            {
                placePoint.X = startPoint.X;
                // Trees start 100 below the lowest bottom edge of all placed lone roots.
                placePoint.Y = soloComponents.Max(c => c.Top + c.Height) + 100;
            }

            // Placing non-leaf nodes to the right
            foreach (var rootComponent in rootComponents)
            {
                // IsLeafNode is evaluated again here, so this loop skips exactly the roots placed
                // in the row above.
                if (IsLeafNode(rootComponent, components))
                {
                    continue;
                }

                // The root's own position is set directly, not through the dispatcher; its subtree
                // is positioned relative to it afterwards.
                rootComponent.SetPosition(placePoint.X, placePoint.Y);

                // Picks the connection type of the first distributed or inducer connector that
                // actually leads to a child in the set, or Guid.Empty if none does. The recursive
                // layout then places children on connectors of this type first.
                var connectionType = ((Component)rootComponent.Component)
                    .GetConnectors(ConnectorRole.Distributed | ConnectorRole.Inducer)
                    .FirstOrDefault(c => _topologyGraph.GetChildNetworkComponent(c, components) != null)?.ConnectionType ?? Guid.Empty;

                // The list starts with the root, so the returned list is never empty and the Max
                // below is defined.
                var placedComponents = await AutoAlignComponentsAsync(rootComponent, connectionType, new List<TopologyComponentViewModel>() { rootComponent }, components);
                // The next tree starts 100 units below the lowest bottom edge of everything placed
                // for this root.
                placePoint.Y = placedComponents.Max(c => c.Top + c.Height) + 100;
            }

            // Wraps all laid-out components in one group so the final snap moves the layout as a
            // block.
            var componentGroup = new TopologyComponentGroupViewModel(0, null, 0, 0);
            componentGroup.Items.AddRange(components);
            // Passing the components as the ignore list stops the group from colliding with its
            // own members, so only items outside the layout can push it away.
            SnapToNearest(componentGroup, items, components.Cast<TopologyComponentViewModelBase>().ToList());
        }

        /// <summary>
        /// Align the components on the top, aims to eliminate overlapping to the greatest extent possible.
        /// </summary>
        /// <param name="components">Objects to align.</param>
        /// <param name="items">Objects on the graph area.</param>
        public void TopAlignComponents(IEnumerable<TopologyComponentViewModelBase> components, ICollection<SelectableTopologyItemViewModelBase> items)
        {
            // The topmost component sets the target Y. First throws on an empty sequence, so
            // callers must pass at least one component.
            var prime = components.OrderBy(c => c.Top).First();
            var y = prime.Top;
            // Components are ordered by distance from the anchor's top-left corner, so the anchor
            // is handled first (distance 0) and nearer components get first pick of free slots.
            var mutableComponents = components.ToList().OrderBy(c => EuclideanDistance(new Point(c.Left, c.Top), new Point(prime.Left, prime.Top)));
            // Starts as every component being aligned and loses each one after it is placed. While
            // a component is snapped, the ones not yet moved are ignored as obstacles, but those
            // already moved block it.
            var placedComponents = new List<TopologyComponentViewModelBase>(mutableComponents);
            foreach (var component in mutableComponents)
            {
                var insertPoint = new Point(component.Left, y);
                SnapToHorizontalNearest(insertPoint, component, items, placedComponents);
                placedComponents.Remove(component);
            }
        }

        /// <summary>
        /// Align the components on the bottom, aims to eliminate overlapping to the greatest extent possible.
        /// </summary>
        /// <param name="components">Objects to align.</param>
        /// <param name="items">Objects on the graph area.</param>
        public void BottomAlignComponents(IEnumerable<TopologyComponentViewModelBase> components, ICollection<SelectableTopologyItemViewModelBase> items)
        {
            // The component whose bottom edge is lowest sets the target line; each component is
            // then placed with its bottom on that line.
            var prime = components.OrderBy(c => c.Top + c.Height).Last();
            var y = prime.Top + prime.Height;
            var mutableComponents = components.ToList().OrderBy(c => EuclideanDistance(new Point(c.Left, c.Top), new Point(prime.Left, prime.Top)));
            var placedComponents = new List<TopologyComponentViewModelBase>(mutableComponents);
            foreach (var component in mutableComponents)
            {
                // Subtracting the height puts the bottom edge on y; for example, y 300 and height
                // 40 give a top of 260.
                var insertPoint = new Point(component.Left, y - component.Height);
                SnapToHorizontalNearest(insertPoint, component, items, placedComponents);
                placedComponents.Remove(component);
            }
        }

        /// <summary>
        /// Align the components on the left, aims to eliminate overlapping to the greatest extent possible.
        /// </summary>
        /// <param name="components">Objects to align.</param>
        /// <param name="items">Objects on the graph area.</param>
        public void LeftAlignComponents(IEnumerable<TopologyComponentViewModelBase> components, ICollection<SelectableTopologyItemViewModelBase> items)
        {
            // The leftmost component sets the target X; the slide then runs vertically so the left
            // edges stay aligned.
            var prime = components.OrderBy(c => c.Left).First();
            var x = prime.Left;
            var mutableComponents = components.ToList().OrderBy(c => EuclideanDistance(new Point(c.Left, c.Top), new Point(prime.Left, prime.Top)));
            var placedComponents = new List<TopologyComponentViewModelBase>(mutableComponents);
            foreach (var component in mutableComponents)
            {
                var insertPoint = new Point(x, component.Top);
                SnapToVerticalNearest(insertPoint, component, items, placedComponents);
                placedComponents.Remove(component);
            }
        }

        /// <summary>
        /// Align the components on the right, aims to eliminate overlapping to the greatest extent possible.
        /// </summary>
        /// <param name="components">Objects to align.</param>
        /// <param name="items">Objects on the graph area.</param>
        public void RightAlignComponents(IEnumerable<TopologyComponentViewModelBase> components, ICollection<SelectableTopologyItemViewModelBase> items)
        {
            // The component whose right edge lies furthest right sets the target line.
            var prime = components.OrderBy(c => c.Left + c.Width).Last();
            var x = prime.Left + prime.Width;
            var mutableComponents = components.ToList().OrderBy(c => EuclideanDistance(new Point(c.Left, c.Top), new Point(prime.Left, prime.Top)));
            var placedComponents = new List<TopologyComponentViewModelBase>(mutableComponents);
            foreach (var component in mutableComponents)
            {
                // Subtracting the width puts the right edge on x while the slide keeps that X and
                // varies only Y.
                var insertPoint = new Point(x - component.Width, component.Top);
                SnapToVerticalNearest(insertPoint, component, items, placedComponents);
                placedComponents.Remove(component);
            }
        }

        /// <summary>
        /// Snaps an component to the nearest free grid slot around its current position.
        /// </summary>
        /// <param name="component">Component to snap.</param>
        /// <param name="items">All <see cref="TopologyComponentViewModelBase"/> and <see cref="TopologyConnectionViewModelBase"/> objects in the graph area.</param>
        /// <param name="componentsToIgnore">The components that snapping as to ignore, for instance components to be about to be placed.</param>
        public void SnapToNearest(TopologyComponentViewModelBase component, ICollection<SelectableTopologyItemViewModelBase> items, List<TopologyComponentViewModelBase> componentsToIgnore = null)
        {
            // By default only the component itself is ignored, so every other component and
            // connection can block it.
            if (componentsToIgnore == null)
            {
                componentsToIgnore = new List<TopologyComponentViewModelBase> { component };
            }

            // Rounds the current top-left corner to the grid; the search is centred on this point,
            // not on the unrounded position.
            var startingSlot = GetNearestGridCoordinate(component);
            int iteration = 0;
            double xStart = startingSlot.X;
            double xEnd = startingSlot.X;
            double yStart = startingSlot.Y;
            double yEnd = startingSlot.Y;

            // Stops only once the ring built in the previous pass lies past the canvas on all four
            // sides. For example, on a 100x100 canvas starting at (40,30), rings 0 to 8 are tried.
            // If none of them has a free slot, the method returns without moving the component.
            while (!(xStart < 0 && xEnd > _canvasWidth && yStart < 0 && yEnd > _canvasHeight))
            {
                List<Point> points = new List<Point>();
                xStart = startingSlot.X - iteration * _gridSpacing;
                xEnd = startingSlot.X + iteration * _gridSpacing;
                yStart = startingSlot.Y - iteration * _gridSpacing;
                yEnd = startingSlot.Y + iteration * _gridSpacing;

                // Ring k is the square border with half-size k*10 around the start, walked as left
                // and right columns and top and bottom rows. At k = 0 all four points equal the
                // start, so the centre is tried first, and duplicate corner points are harmless.
                // Only the top-left corner is checked against the canvas.
                for (int i = 0; i < 2 * iteration + 1; i++)
                {
                    var newPoint = new Point(xStart, yStart + _gridSpacing * i);
                    if (newPoint.X >= 0 && newPoint.Y >= 0 && newPoint.X <= _canvasWidth && newPoint.Y <= _canvasHeight)
                    {
                        points.Add(newPoint);
                    }

                    newPoint = new Point(xEnd, yStart + _gridSpacing * i);
                    if (newPoint.X >= 0 && newPoint.Y >= 0 && newPoint.X <= _canvasWidth && newPoint.Y <= _canvasHeight)
                    {
                        points.Add(newPoint);
                    }

                    newPoint = new Point(xStart + _gridSpacing * i, yStart);
                    if (newPoint.X >= 0 && newPoint.Y >= 0 && newPoint.X <= _canvasWidth && newPoint.Y <= _canvasHeight)
                    {
                        points.Add(newPoint);
                    }

                    newPoint = new Point(xStart + _gridSpacing * i, yEnd);
                    if (newPoint.X >= 0 && newPoint.Y >= 0 && newPoint.X <= _canvasWidth && newPoint.Y <= _canvasHeight)
                    {
                        points.Add(newPoint);
                    }
                }

                // Sorting by distance takes the closest free point on the ring rather than the
                // first one walked.
                points = points.OrderBy(point => EuclideanDistance(startingSlot, point)).ToList();
                foreach (Point potentialEmptySlot in points)
                {
                    if (IsSlotFree(potentialEmptySlot, component, items, componentsToIgnore))
                    {
                        component.SetPosition(potentialEmptySlot.X, potentialEmptySlot.Y);
                        return;
                    }
                }

                iteration++;
            }
        }

        /// <summary>
        /// Snaps an component according to the insert point.
        /// </summary>
        /// <param name="component">Component to snap.</param>
        /// <param name="viewPort">View port of the canvas.</param>
        /// <param name="items">All <see cref="TopologyComponentViewModelBase"/> and <see cref="TopologyConnectionViewModelBase"/> objects in the graph area.</param>
        public void SnapToNearestInViewport(TopologyComponentViewModelBase component, Rect viewPort, ICollection<SelectableTopologyItemViewModelBase> items)
        {
            // A position the user set on purpose is kept as the search centre and only nudged to
            // the nearest free grid slot.
            if (component.IsPositionSetIntentionally)
            {
                SnapToNearest(component, items);

                return;
            }

            // A positive Left or Top is read as an offset inside the viewport at which the
            // component's centre should go. For example, viewport (200,100), offset (50,40) and
            // size 60x20 give a top-left corner of (220,130).
            if (component.Left > 0 || component.Top > 0)
            {
                var x = viewPort.X + component.Left - component.Width / 2;
                var y = viewPort.Y + component.Top - component.Height / 2;

                component.SetPosition(x, y);
            }

            Point insertPoint;
            // Tested after the shift above, so this sees the shifted Left. When Left is 0 the
            // component is centred in the viewport, then rounded to the grid.
            if (component.Left == 0)
            {
                var xCenter = viewPort.X + (viewPort.Width / 2);
                var yCenter = viewPort.Y + (viewPort.Height / 2);
                insertPoint = GetNearestGridCoordinate(xCenter - component.Width / 2, yCenter - component.Height / 2);
            }
            else
            {
                insertPoint = GetNearestGridCoordinate(component.Left, component.Top);
            }

            // With exactly one component selected, the insert point becomes that component's right
            // edge at its top. This overrides both cases above and is not rounded to the grid.
            if (SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModelBase>().Count() == 1)
            {
                var selectedComp = SelectionManager.Instance.SelectedItems.OfType<TopologyComponentViewModelBase>().First();
                insertPoint.X = selectedComp.Left + selectedComp.Width;
                insertPoint.Y = selectedComp.Top;
            }

            // Scans rightward one grid step at a time. When the component would pass the
            // viewport's right edge, the scan moves to the viewport's left edge and the next row
            // found by GetNextFreeRow. The loop ends only when IsSlotFree reports a free slot.
            var newPoint = insertPoint;

            // while the sub-compoment slot is not free and in viewport (X has to become smaller than wride of viewport)
            while (!IsSlotFree(newPoint, component, items))
            {
                newPoint.X += _gridSpacing;

                // if row is not free shift to the next row
                if (newPoint.X + component.Width > (viewPort.X + viewPort.Width))
                {
                    // reset X coordinates
                    newPoint.X = viewPort.X;

                    // shift to next row
                    newPoint.Y = GetNextFreeRow(newPoint, component, items);
                }
            }

            // The component is placed only after a free slot is found, so no intermediate position
            // is ever written.
            component.SetPosition(newPoint.X, newPoint.Y);
        }

        /// <summary>
        /// Lays out the subtree under rootComponent depth-first and returns a copy of comps, the
        /// list shared across the whole recursion. A leaf returns an empty list and adds nothing.
        /// </summary>
        private async System.Threading.Tasks.Task<List<TopologyComponentViewModel>> AutoAlignComponentsAsync(TopologyComponentViewModel rootComponent, Guid connectionType, ICollection<TopologyComponentViewModel> comps, ICollection<TopologyComponentViewModel> components)
        {
            if (IsLeafNode(rootComponent, components))
            {
                return new List<TopologyComponentViewModel>();
            }

            // OrderByDescending on a boolean puts connectors matching the parent's chosen type
            // first and keeps the other connectors in their original order.
            var descendants = ((Component)rootComponent.Component).GetConnectors().ToList()
                .OrderByDescending(c => c.ConnectionType.Equals(connectionType));

            // Per-call state captured by the dispatched lambda: whether the slot beside this root
            // on its own row is still taken, and the bottom of the most recent child placed beside
            // this root.
            var isRightPlaceFree = true;
            var lowestPosition = 0d;

            foreach (var connector in descendants)
            {
                var descendant = _topologyGraph.GetChildNetworkComponent(connector, components)?.ViewModel;

                if (descendant != null)
                {
                    await _uiContext.Dispatcher.InvokeAsync(() =>
                    {
                        // Children go 50 units right of the parent. If that passes the canvas
                        // width, the child goes to X 20, 50 below the lowest component placed so
                        // far.
                        var horLimit = rootComponent.Left + rootComponent.Width + 50;
                        double y;
                        if (horLimit > _canvasWidth)
                        {
                            y = comps.Max(c => c.Top + c.Height) + 50;
                            descendant.SetPosition(20, y);
                        }
                        else
                        {
                            // The first child placed shares the parent's row; for example, a root
                            // at (0,0) with width 100 puts its first child at (150,0).
                            if (isRightPlaceFree)
                            {
                                y = rootComponent.Top;
                                isRightPlaceFree = false;
                            }
                            else if (connector.ConnectionType != connectionType && IsLeafNode(descendant, components))
                            {
                                // A leaf reached through a connector of another type stacks 50
                                // below the previous sibling. For example, a first child with
                                // height 40 at Y 0 sends such a leaf to Y 90.
                                y = lowestPosition + 50;
                            }
                            else
                            {
                                // Any other child goes 50 below everything placed so far. Because
                                // earlier siblings' subtrees are already laid out, this clears
                                // them.
                                y = comps.Max(c => c.Top + c.Height) + 50;
                            }

                            descendant.SetPosition(horLimit, y);

                            // Updated only when the child is placed to the right, so a wrapped
                            // child does not change where later leaf siblings stack.
                            lowestPosition = descendant.Top + descendant.Height;
                        }
                    },
                        DispatcherPriority.Background);

                    // Added after positioning so later Max calls include this child's bottom edge.
                    comps.Add(descendant);
                    // Recursion uses this connector's type as the preferred type for the child's
                    // own connectors. Its return value is ignored because comps is updated in
                    // place.
                    await this.AutoAlignComponentsAsync(descendant, connector.ConnectionType, comps, components);
                }
            }

            return comps.ToList();
        }

        /// <summary>
        /// Checks whether the insertPoint is free and if not find the next free slot on the same y coordinate in a gridSpacing steps on to the right and left.
        /// </summary>
        /// <param name="insertPoint">Point to check.</param>
        /// <param name="component">Component to check.</param>
        /// <param name="items">Objects on the graph area.</param>
        /// <param name="componentsToIgnore">Components to ignore regarding collision detection.</param>
        private void SnapToHorizontalNearest(Point insertPoint, TopologyComponentViewModelBase component, ICollection<SelectableTopologyItemViewModelBase> items, ICollection<TopologyComponentViewModelBase> componentsToIgnore = null)
        {
            bool canMoveRight = true;
            bool canMoveLeft = true;
            // The sign sequence 1, -2, 3, -4 and so on makes the cumulative offsets alternate +10,
            // -10, +20, -20, searching both sides outward from the start. Once one side is closed,
            // the sign collapses to plus or minus 1 and the search steps one grid cell at a time
            // toward the open side.
            int sign = 1;
            while (!IsSlotFree(insertPoint, component, items, componentsToIgnore) && (canMoveRight || canMoveLeft))
            {
                insertPoint.X += sign * _gridSpacing;

                if (canMoveRight && canMoveLeft)
                {
                    sign = -Math.Sign(sign) * (Math.Abs(sign) + 1);
                }
                else
                {
                    sign = Math.Sign(sign);
                }

                // The bounds test runs after the step, so a side closes once a candidate has
                // already crossed that edge. The else-if means the left edge is only tested on a
                // pass where the right edge was not crossed.
                if (insertPoint.X + component.Width > _canvasWidth)
                {
                    canMoveRight = false;
                }
                else if (insertPoint.X < 0)
                {
                    canMoveLeft = false;
                }
            }

            // With both sides closed, the component keeps its own X on the target row and falls
            // back to the ring search, which ignores only the component itself.
            if (!canMoveRight && !canMoveLeft)
            {
                component.SetPosition(component.Left, insertPoint.Y);
                this.SnapToNearest(component, items);
            }
            else
            {
                component.SetPosition(insertPoint.X, insertPoint.Y);
            }
        }

        /// <summary>
        /// Vertical counterpart of SnapToHorizontalNearest: X stays fixed while Y alternates +10,
        /// -10, +20, -20 and so on around the insert point. When both edges are closed, the
        /// component keeps its Top, takes the target X and falls back to SnapToNearest.
        /// </summary>
        private void SnapToVerticalNearest(Point insertPoint, TopologyComponentViewModelBase component, ICollection<SelectableTopologyItemViewModelBase> items, ICollection<TopologyComponentViewModelBase> componentsToIgnore = null)
        {
            bool canMoveDown = true;
            bool canMoveUp = true;
            int sign = 1;
            while (!IsSlotFree(insertPoint, component, items, componentsToIgnore) && (canMoveDown || canMoveUp))
            {
                insertPoint.Y += sign * _gridSpacing;

                if (canMoveDown && canMoveUp)
                {
                    sign = -Math.Sign(sign) * (Math.Abs(sign) + 1);
                }
                else
                {
                    sign = Math.Sign(sign);
                }

                if (insertPoint.Y + component.Height > _canvasHeight)
                {
                    canMoveDown = false;
                }
                else if (insertPoint.Y < 0)
                {
                    canMoveUp = false;
                }
            }

            if (!canMoveDown && !canMoveUp)
            {
                component.SetPosition(insertPoint.X, component.Top);
                this.SnapToNearest(component, items);
            }
            else
            {
                component.SetPosition(insertPoint.X, insertPoint.Y);
            }
        }

        /// <summary>
        /// A component counts as a leaf when none of its connectors resolves to a child inside the
        /// given set; a component with no connectors is also a leaf.
        /// </summary>
        private bool IsLeafNode(TopologyComponentViewModel component, ICollection<TopologyComponentViewModel> components)
        {
            return ((Component)component.Component)
                .GetConnectors()
                .Select(c => _topologyGraph.GetChildNetworkComponent(c, components))
                .All(tmp => tmp == null);
        }

        /// <summary>
        /// <paramref name="insertPoint"/> does not intersects with the opaque areas of all the elements in the <paramref name="items"/> list.
        /// </summary>
        /// <param name="insertPoint">The point where we would like to insert a given component.</param>
        /// <param name="componentToInsert">The component which we want to insert.</param>
        /// <param name="items">The items where to look for.</param>
        /// <param name="componentsToIgnore">If we ignore some components during finding free slot.</param>
        /// <returns>Returns with true if no collisions were found between the given component and other topology items.</returns>
        private static bool IsSlotFree(Point insertPoint, TopologyComponentViewModelBase componentToInsert, ICollection<SelectableTopologyItemViewModelBase> items, ICollection<TopologyComponentViewModelBase> componentsToIgnore = null)
        {
            // A null ignore list means no component is ignored beyond the one being inserted.
            if (componentsToIgnore == null)
            {
                componentsToIgnore = new List<TopologyComponentViewModelBase>();
            }

            // Obstacles are every other component that is not in the ignore list; the candidate is
            // tested as if it stood at insertPoint with its current size.
            IEnumerable<TopologyComponentViewModelBase> components =
                items.OfType<TopologyComponentViewModelBase>().Where(i => !componentsToIgnore.Contains(i)).Where(i => i != componentToInsert);
            foreach (TopologyComponentViewModelBase placedComponent in components)
            {
                if (CheckCollision(insertPoint, componentToInsert, placedComponent))
                {
                    return false;
                }
            }

            // A connection is an obstacle only when its source and sink data items are both
            // present and neither is in the ignore list, so lines attached to components being
            // moved do not block them. The sink must be a component connector and the connection
            // must have points.
            var connections = items.OfType<TopologyConnectionViewModelBase>()
                .Where(i =>
                {
                    var connectionSourceComponent = i.SourceConnectorViewModel?.DataItem;
                    var connectionSinkComponent = (i.SinkConnectorViewModel as TopologyComponentConnectorViewModel)?.DataItem;

                    return connectionSourceComponent != null &&
                           connectionSinkComponent != null &&
                           !componentsToIgnore.Contains(connectionSourceComponent) &&
                           !componentsToIgnore.Contains(connectionSinkComponent) &&
                           i.ConnectionPoints != null;
                });

            foreach (var placedConnection in connections)
            {
                if (CheckCollision(insertPoint, componentToInsert, placedConnection))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Looks at every other component, at any X, whose vertical band, padded by the margin,
        /// overlaps the candidate's band. If there are none, the row stays as it is.
        /// </summary>
        private static double GetNextFreeRow(Point insertPoint, TopologyComponentViewModelBase componentToInsert, ICollection<SelectableTopologyItemViewModelBase> items)
        {
            var components =
                items.OfType<TopologyComponentViewModelBase>()
                    .Where(i => i != componentToInsert)
                    .Where(c => insertPoint.Y + componentToInsert.Height + _marginBetweenComponents >= c.Top
                                && c.Top + c.Height + _marginBetweenComponents >= insertPoint.Y);

            if (!components.Any())
            {
                return insertPoint.Y;
            }

            // Moves below the lowest such bottom plus the margin, rounded up to the grid. For
            // example, a bottom of 143 gives ceil(168 / 10) * 10 = 170. This is a single step; the
            // caller's loop repeats it if the new row is still blocked.
            var moveYTo = components.Max(c => c.Top + c.Height);
            return _gridSpacing * Math.Ceiling((moveYTo + _marginBetweenComponents) / _gridSpacing);
        }

        /// <summary>
        /// Axis-aligned rectangle overlap with each rectangle's right and bottom edges extended by
        /// 25. For example, with a placed component at Left 0 and width 100, a candidate at X 125
        /// is clear on X, but one at X 120 collides.
        /// </summary>
        private static bool CheckCollision(Point insertPoint, TopologyComponentViewModelBase componentToInsert, TopologyComponentViewModelBase placedComponent)
        {
            var collisionOnYAxis = insertPoint.Y + componentToInsert.Height + _marginBetweenComponents > placedComponent.Top
                          && placedComponent.Top + placedComponent.Height + _marginBetweenComponents > insertPoint.Y;

            var collisionOnXAxis = insertPoint.X + componentToInsert.Width + _marginBetweenComponents > placedComponent.Left
                                   && placedComponent.Left + placedComponent.Width + _marginBetweenComponents > insertPoint.X;

            return collisionOnYAxis && collisionOnXAxis;
        }

        /// <summary>
        /// Tests the candidate rectangle, without any margin, against each segment of the
        /// connection's polyline in order.
        /// </summary>
        private static bool CheckCollision(Point insertPoint, TopologyComponentViewModelBase componentToInsert, TopologyConnectionViewModelBase placedConnection)
        {
            // Inner bend points are tested for containment, edges included.
            for (var i = 0; i < placedConnection.ConnectionPoints.Count() - 1; i++)
            {
                // This would be checked by check collision component.
                if (i != 0)
                {
                    Point endPoint = placedConnection.ConnectionPoints.ElementAt(i);
                    if (insertPoint.X <= endPoint.X && endPoint.X <= insertPoint.X + componentToInsert.Width && insertPoint.Y <= endPoint.Y && endPoint.Y <= insertPoint.Y + componentToInsert.Height)
                    {
                        return true;
                    }
                }

                // The two tests below match only a segment crossing the whole rectangle. The first
                // needs Start.X < End.X with the rectangle strictly inside that X range and the
                // segment's Start.Y strictly within the rectangle's height. The second needs the
                // rectangle to span the segment's X range while lying strictly between Start.Y and
                // End.Y.
                var line = new SlotPathFinder.Line(new SlotPathFinder.Point2(placedConnection.ConnectionPoints.ElementAt(i)), new SlotPathFinder.Point2(placedConnection.ConnectionPoints.ElementAt(i + 1)));

                if (insertPoint.X > line.Start.X && insertPoint.X + componentToInsert.Width < line.End.X && insertPoint.Y < line.Start.Y && insertPoint.Y + componentToInsert.Height > line.Start.Y)
                {
                    return true;
                }

                if (insertPoint.X < line.Start.X && insertPoint.X + componentToInsert.Width > line.End.X && insertPoint.Y > line.Start.Y && insertPoint.Y + componentToInsert.Height < line.End.Y)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Called only after the public layout has checked that the set is non-empty, so Min always
        /// has input.
        /// </summary>
        private static Point CalculateStartPoint(ICollection<TopologyComponentViewModel> components)
        {
            var horizontal = components.Min(c => c.Left);
            var vertical = components.Min(c => c.Top);

            return new Point(horizontal, vertical);
        }

        private static Point GetNearestGridCoordinate(TopologyComponentViewModelBase component)
        {
            return GetNearestGridCoordinate(component.Left, component.Top);
        }

        /// <summary>
        /// Math.Round uses banker's rounding by default, so halfway values go to the even multiple:
        /// 45 becomes 40 and 55 becomes 60.
        /// </summary>
        private static Point GetNearestGridCoordinate(double x, double y)
        {
            var newX = Math.Round(x / _gridSpacing) * _gridSpacing;
            var newY = Math.Round(y / _gridSpacing) * _gridSpacing;

            return new Point(newX, newY);
        }

        /// <summary>
        /// Used only to rank candidate slots and alignment order by distance.
        /// </summary>
        private static double EuclideanDistance(Point p1, Point p2)
        {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
