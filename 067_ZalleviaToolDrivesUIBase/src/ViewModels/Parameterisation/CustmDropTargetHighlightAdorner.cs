/*
 * Draws the insertion line of a GongSolutions drag-and-drop target adorner over an items control,
 * using the application's highlight brush when that resource is defined. A static constructor
 * builds one frozen triangle geometry that all instances share. OnRender finds the items control
 * that owns the hovered container and picks the container at the clamped insert index. At the end
 * of a bottom-level group it steps that index back by one. It converts the container's bounds into
 * the adorned element's coordinates and moves the edge to the bottom or side when inserting at the
 * end. Vertical targets get a horizontal line and horizontal targets get a vertical one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GongSolutions.Wpf.DragDrop;
using GongSolutions.Wpf.DragDrop.Utilities;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public class CustmDropTargetHighlightAdorner : DropTargetHighlightAdorner
    {
        /// <summary>
        /// Shared triangle that starts at (5,0) and has segments to (0,-5) and (0,5), both created
        /// with isStroked false; it is frozen, so it is read-only and can be shared.
        /// </summary>
        static readonly PathGeometry m_Triangle;
        /// <summary>
        /// Runs once before the type is first used; each segment and the figure are frozen before
        /// the geometry that contains them is frozen.
        /// </summary>
        static CustmDropTargetHighlightAdorner()
        {
            LineSegment _segment1 = new LineSegment(new Point(0, -5), false);
            _segment1.Freeze();
            LineSegment _segment2 = new LineSegment(new Point(0, 5), false);
            _segment2.Freeze();

            PathFigure triangle = new PathFigure { StartPoint = new Point(5, 0) };
            triangle.Segments.Add(_segment1);
            triangle.Segments.Add(_segment2);
            triangle.Freeze();

            m_Triangle = new PathGeometry();
            m_Triangle.Figures.Add(triangle);
            m_Triangle.Freeze();
        }
        public CustmDropTargetHighlightAdorner(UIElement adornedElement, DropInfo dropInfo) : base(adornedElement, dropInfo)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The lookup runs on every render; if the resource is missing or is not a Brush, `as`
            // gives null and the Pen keeps the brush it already has.
            var brush = Application.Current.TryFindResource("ZalleviaColors.HighlightBrush") as Brush;
            if (brush != null)
            {
                Pen.Brush = brush;
            }

            var dropInfo = DropInfo;

            // Only ItemsControl targets draw anything; for any other visual target this render
            // draws nothing.
            var itemsControl = dropInfo.VisualTarget as ItemsControl;
            if (itemsControl != null)
            {
                ItemsControl itemsControlFromContainer;
                var visualTargetItem = dropInfo.VisualTargetItem;
                // When a container is under the pointer, the ItemsControl that generated it is
                // used, which may be a nested control rather than the target itself; a null result
                // ends rendering.
                if (visualTargetItem != null)
                {
                    itemsControlFromContainer =
                        ItemsControl.ItemsControlFromItemContainer(visualTargetItem);
                }
                else
                {
                    itemsControlFromContainer = itemsControl;
                }

                if (itemsControlFromContainer == null)
                    return;

                var count = itemsControlFromContainer.Items.Count;
                // InsertIndex can equal count when dropping after the last item, so it is clamped
                // to the last container: with count 4 and InsertIndex 4, index is 3. With an empty
                // list, count - 1 is -1.
                var index = Math.Min(dropInfo.InsertIndex, count - 1);

                var isBefore = false;
                var targetGroup = dropInfo.TargetGroup;
                // If not the complete group is visible then the alert behaves weird. This works only for the end of the group, which shoul be good enough.
                if (targetGroup != null && targetGroup.IsBottomLevel &&
                    dropInfo.InsertPosition.HasFlag(RelativeInsertPosition.AfterTargetItem))
                {
                    // isBefore is true when inserting after the last item of its group. Example:
                    // the group ends at item 2 of 5 and the insert index is 3; index drops to 2,
                    // and the vertical branch then draws at the bottom of container 2.
                    isBefore = targetGroup.Items.IndexOf(dropInfo.TargetItem) == targetGroup.ItemCount - 1;
                    if (isBefore && dropInfo.InsertIndex != count)
                    {
                        --index;
                    }
                }

                var element = (UIElement)itemsControlFromContainer.ItemContainerGenerator.ContainerFromIndex(index);

                // If no container exists at the index and the attached ShowAlwaysDropTargetAdorner
                // property is set on the control, the whole control's bounds are used instead.
                if (element == null && GongSolutions.Wpf.DragDrop.DragDrop.GetShowAlwaysDropTargetAdorner(itemsControlFromContainer))
                    element = itemsControlFromContainer;

                if (element != null)
                {
                    // Get element bounds
                    Rect r = new Rect(element.TranslatePoint(new Point(), AdornedElement), element.RenderSize);

                    // Move to the bottom if needed
                    Point startPoint, endPoint;
                    if (dropInfo.VisualTargetOrientation == Orientation.Vertical)
                    {
                        // For an insert at the end, or after a group's last item, the line moves
                        // to the bottom edge of the chosen container. With no items, the element
                        // is the whole control, so the line moves below any header row instead.
                        if (dropInfo.InsertIndex == count || isBefore)
                        {
                            // if moved to end move target to the end of the Visible Items
                            if (count > 0)
                            {
                                r.Y += element.RenderSize.Height;
                            }
                            // if moved to start, move to the end of the header's. If no headers the position does not require change.
                            else
                            {
                                if ((itemsControl as ListView)?.View is GridView)
                                {
                                    var headerRow = itemsControl.GetVisualDescendent<GridViewHeaderRowPresenter>();
                                    if (headerRow != null)
                                    {
                                        r.Y += headerRow.RenderSize.Height;
                                    }
                                }
                                else if (itemsControl is DataGrid)
                                {
                                    var headerRow = itemsControl.GetVisualDescendent<System.Windows.Controls.Primitives.DataGridColumnHeadersPresenter>();
                                    if (headerRow != null)
                                    {
                                        r.Y += headerRow.RenderSize.Height;
                                    }
                                }

                                // With no items, the line is also moved down by one pen width.
                                r.Y += Pen.Thickness;
                            }
                        }

                        var right = r.Right;
                        // Left is clamped to 0, so a container partly scrolled off to the left
                        // does not start the line at a negative x; the right edge is not clamped.
                        var left = r.X < 0 ? 0 : r.X;
                        startPoint = new Point(left, r.Y);
                        endPoint = new Point(right, r.Y);
                    }
                    else
                    {
                        // The horizontal branch does not use isBefore. Left-to-right moves the
                        // line to the right edge only for an insert at the end, while
                        // right-to-left moves it for every insert except the end.
                        if (dropInfo.VisualTargetFlowDirection == FlowDirection.LeftToRight &&
                            dropInfo.InsertIndex == count)
                        {
                            // if moved to end move target to the end of the Visible Items
                            if (count > 0)
                            {
                                r.X += element.RenderSize.Width;
                            }
                            // if moved to start
                            else
                            {
                                r.X += Pen.Thickness;
                            }
                        }
                        else if (dropInfo.VisualTargetFlowDirection == FlowDirection.RightToLeft &&
                                 dropInfo.InsertIndex != count)
                        {
                            // if moved to start, move to the end of the Visible Items
                            if (count > 0)
                            {
                                r.X += element.RenderSize.Width;
                            }
                            // if moved to end
                            else
                            {
                                r.X += Pen.Thickness;
                            }
                        }


                        // Top is clamped to 0 in the same way as left in the vertical branch; the
                        // bottom is not clamped.
                        var top = r.Y < 0 ? 0 : r.Y;
                        var bottom = r.Bottom;
                        startPoint = new Point(r.X, top);
                        endPoint = new Point(r.X, bottom);
                    }

                    drawingContext.DrawLine(Pen, startPoint, endPoint);
                }
            }
        }
    }
}
