using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Zallevia.CustomControls
{
    /// <summary>
    /// The edge of a <see cref="ResizingGrid"/> the user drags to resize it; it stands at the grid's left edge unless
    /// aligned otherwise.
    /// </summary>
    public class ResizeGripControl : Thumb
    {
        public ResizeGripControl()
        {
            Width = 6;
            HorizontalAlignment = HorizontalAlignment.Left;
            Cursor = Cursors.SizeWE;
            var edge = new FrameworkElementFactory(typeof(Border), "Edge");
            edge.SetValue(Border.BackgroundProperty, Brushes.Transparent);
            Template = new ControlTemplate(typeof(ResizeGripControl)) { VisualTree = edge };
            DragDelta += OnDragDelta;
        }

        private void OnDragDelta(object sender, DragDeltaEventArgs e)
        {
            var parent = VisualTreeHelper.GetParent(this);
            while (parent != null && !(parent is ResizingGrid))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            (parent as ResizingGrid)?.Resize(e.HorizontalChange, HorizontalAlignment != HorizontalAlignment.Right);
        }
    }
}
