namespace Zallevia.Plugin.UI.Controls.Terminal
{
    using System.Windows;
    using System.Windows.Media;
    using GongSolutions.Wpf.DragDrop;

    /// <summary>
    /// Draws an insert line at the left or right edge of the target module.
    /// </summary>
    public class ItemInsertAdorner : DropTargetHighlightAdorner
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemInsertAdorner"/> class
        /// </summary>
        /// <param name="adornedElement">The UI element over which to render the adornment.</param>
        /// <param name="dropInfo">The drop information from gongsolutions dragdrop library.</param>
        public ItemInsertAdorner(UIElement adornedElement, DropInfo dropInfo)
            : base(adornedElement, dropInfo)
        {
        }

        /// <inheritdoc/>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Falls back to red when the resource is missing or is not a Brush.
            if (Application.Current.TryFindResource("ZalleviaColors.HighlightBrush") is Brush color)
            {
                this.Pen.Brush = color;
            }
            else
            {
                this.Pen.Brush = new SolidColorBrush(Colors.Red);
            }

            IDropInfo dropInfo = this.DropInfo;

            // Only Module targets get a line.
            if (!(dropInfo.TargetItem is Module module))
            {
                return;
            }

            FrameworkElement targetModule = (dropInfo.TargetItem as Module).DeviceImage as FrameworkElement;

            Point start;
            Point end;

            // Only Left and Right draw anything; Center, Middle and every other position leave the
            // adorner empty.
            switch (module.PositionOnDrag)
            {
                case Interfaces.MousePositionWithinModule.Left:
                    // Both ends are translated into the drop target's coordinates, giving a
                    // vertical line over the module's full height at its left edge.
                    start = targetModule.TranslatePoint(new Point(0, 0), dropInfo.VisualTarget);
                    end = targetModule.TranslatePoint(new Point(0, targetModule.ActualHeight), dropInfo.VisualTarget);
                    break;
                case Interfaces.MousePositionWithinModule.Right:
                    // The same line at the right edge, where x equals ActualWidth.
                    start = targetModule.TranslatePoint(new Point(targetModule.ActualWidth, 0), dropInfo.VisualTarget);
                    end = targetModule.TranslatePoint(new Point(targetModule.ActualWidth, targetModule.ActualHeight), dropInfo.VisualTarget);
                    break;
                default:
                    return;
            }

            drawingContext?.DrawLine(this.Pen, start, end);
        }
    }
}
