/*
 * Drop-target adorner that draws a single insertion line where a dragged item would land in an
 * ItemsControl, using the application's highlight brush when that resource exists. OnRender finds
 * the items control that owns the target item and clamps the insert index to an existing
 * container. For a drop after the last item of a bottom-level group it steps that index back by
 * one. It then measures the container's rectangle relative to the adorned element. In vertical
 * layouts the line runs horizontally along the container's top, or along its bottom when inserting
 * at the end; in horizontal layouts it runs vertically at the left or right edge, depending on
 * flow direction.
 */
using GongSolutions.Wpf.DragDrop;
using GongSolutions.Wpf.DragDrop.Utilities;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.DragAndDrop
{
    public class CustomDropTargetHighlightAdorner : DropTargetHighlightAdorner
    {
        private static readonly PathGeometry MTriangle;
        /// <summary>
        /// Builds a path that starts at (5,0) with unstroked segments to (0,-5) and (0,5), a
        /// triangle whose apex points along +x; freezing makes the shared static geometry immutable
        /// and usable from any thread.
        /// </summary>
        static CustomDropTargetHighlightAdorner()
        {
            LineSegment segment1 = new LineSegment(new Point(0, -5), isStroked: false);
            segment1.Freeze();

            LineSegment segment2 = new LineSegment(new Point(0, 5), isStroked: false);
            segment2.Freeze();

            PathFigure figure = new PathFigure { StartPoint = new Point(5, 0) };
            figure.Segments.Add(segment1);
            figure.Segments.Add(segment2);
            figure.Freeze();

            MTriangle = new PathGeometry();
            MTriangle.Figures.Add(figure);
            MTriangle.Freeze();
        }

        public CustomDropTargetHighlightAdorner(UIElement adornedElement, DropInfo dropInfo) : base(adornedElement, dropInfo)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Looked up on every render; if the resource is missing or is not a Brush, the pen
            // keeps its current brush.
            if (Application.Current.TryFindResource("ZalleviaColors.HighlightBrush") is Brush brush)
            {
                Pen.Brush = brush;
            }

            IDropInfo dropInfo = DropInfo;
            if (!(dropInfo.VisualTarget is ItemsControl itemsControl))
            {
                return;
            }

            ItemsControl itemsControlForItem;
            // When over an item, the ItemsControl that directly owns its container is used; in
            // nested controls such as tree views this can be a child control rather than the
            // visual target.
            UIElement visualTargetItem = dropInfo.VisualTargetItem;
            if (visualTargetItem != null)
            {
                itemsControlForItem = ItemsControl.ItemsControlFromItemContainer(visualTargetItem);
            }
            else
            {
                itemsControlForItem = itemsControl;
            }

            if (itemsControlForItem == null)
            {
                return;
            }

            int itemCount = itemsControlForItem.Items.Count;
            // An insert index equal to the item count, meaning after the last item, has no
            // container and is clamped; for example, 5 items and InsertIndex 5 give index 4, while
            // an empty list gives -1.
            int index = Math.Min(dropInfo.InsertIndex, itemCount - 1);
            bool isLastInGroup = false;
            CollectionViewGroup targetGroup = dropInfo.TargetGroup;
            // After a group's last item, InsertIndex points at the next group's first item, so
            // index steps back to the group's last item (InsertIndex 4 gives 3) unless it was
            // already clamped at the end.
            if (targetGroup != null && targetGroup.IsBottomLevel && dropInfo.InsertPosition.HasFlag(RelativeInsertPosition.AfterTargetItem))
            {
                isLastInGroup = targetGroup.Items.IndexOf(dropInfo.TargetItem) == targetGroup.ItemCount - 1;
                if (isLastInGroup && dropInfo.InsertIndex != itemCount)
                {
                    index--;
                }
            }

            UIElement child = (UIElement)itemsControlForItem.ItemContainerGenerator.ContainerFromIndex(index);
            // With no container, for example in an empty list, the whole items control becomes the
            // reference if the ShowAlwaysDropTargetAdorner attached property is set; otherwise
            // nothing is drawn.
            if (child == null && GongSolutions.Wpf.DragDrop.DragDrop.GetShowAlwaysDropTargetAdorner(itemsControlForItem))
            {
                child = itemsControlForItem;
            }

            if (child == null)
            {
                return;
            }
            // Container bounds in adorned-element coordinates, so the line is placed in the
            // adorner's own space.
            Rect rect = new Rect(child.TranslatePoint(default(Point), AdornedElement), child.RenderSize);
            Point startPoint, endPoint;
            if (dropInfo.VisualTargetOrientation == Orientation.Vertical)
            {
                // At the end of the list or group the line moves to the container's bottom edge;
                // with no items it sits below the column header of a GridView ListView or a
                // DataGrid, offset further by the pen thickness.
                if (dropInfo.InsertIndex == itemCount || isLastInGroup)
                {
                    if (itemCount > 0)
                    {
                        rect.Y += child.RenderSize.Height;
                    }
                    else
                    {
                        if (itemsControl is ListView { View: GridView })
                        {
                            GridViewHeaderRowPresenter headerRowPresenter = itemsControl.GetVisualDescendent<GridViewHeaderRowPresenter>();
                            if (headerRowPresenter != null)
                            {
                                rect.Y += headerRowPresenter.RenderSize.Height;
                            }
                        }
                        else if (itemsControl is DataGrid)
                        {
                            DataGridColumnHeadersPresenter columnHeadersPresenter = itemsControl.GetVisualDescendent<DataGridColumnHeadersPresenter>();
                            if (columnHeadersPresenter != null)
                            {
                                rect.Y += columnHeadersPresenter.RenderSize.Height;
                            }
                        }

                        rect.Y += Pen.Thickness;
                    }
                }
                double right = rect.Right;
                // The left end is clamped at 0, so a container scrolled partly out to the left
                // still starts the line at the adorned element's edge.
                double left = ((rect.X < 0.0) ? 0.0 : rect.X);
                startPoint = new Point(left, rect.Y);
                endPoint = new Point(right, rect.Y);
            }
            else
            {
                // In left-to-right flow the line shifts to the container's right edge only when
                // inserting at the end; in right-to-left flow it shifts for every index except the
                // end.
                if (dropInfo.VisualTargetFlowDirection == FlowDirection.LeftToRight && dropInfo.InsertIndex == itemCount)
                {
                    if (itemCount > 0)
                    {
                        rect.X += child.RenderSize.Width;
                    }
                    else
                    {
                        rect.X += Pen.Thickness;
                    }
                }
                else if (dropInfo.VisualTargetFlowDirection == FlowDirection.RightToLeft && dropInfo.InsertIndex != itemCount)
                {
                    if (itemCount > 0)
                    {
                        rect.X += child.RenderSize.Width;
                    }
                    else
                    {
                        rect.X += Pen.Thickness;
                    }
                }
                double top = ((rect.Y < 0.0) ? 0.0 : rect.Y);
                double bottom = rect.Bottom;
                startPoint = new Point(rect.X, top);
                endPoint = new Point(rect.X, bottom);
            }

            drawingContext.DrawLine(Pen, startPoint, endPoint);
        }
    }
}
