using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Zallevia.ToolSuite.FocusManager
{
    public class DebugSelectionAdorner : Adorner, IDisposable
    {
        /// <summary>
        /// The machine epsilon of double, used to scale the tolerance in AreClose.
        /// </summary>
        private const double DoubleEpsilon = 2.220446049250313e-16;

        private static readonly Color BorderColor = new Color() { ScA = 0.3f, ScR = 1 };

        static DebugSelectionAdorner()
        {
            // The outline must not intercept mouse input meant for the element underneath.
            IsHitTestVisibleProperty.OverrideMetadata(typeof(DebugSelectionAdorner), new UIPropertyMetadata(false));
            UseLayoutRoundingProperty.OverrideMetadata(typeof(DebugSelectionAdorner), new FrameworkPropertyMetadata(true));
        }

        /// <summary>
        /// Fully transparent fill, so the rectangle draws only the border.
        /// </summary>
        private readonly Brush _background = new VisualBrush();

        private readonly Pen _pen = new Pen(new SolidColorBrush(BorderColor), 3);

        public DebugSelectionAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            _background.Opacity = 0;
            IsHitTestVisible = false;
        }

        public AdornerLayer AdornerLayer { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Don't render trivial adorners.
            if (AreClose(ActualWidth, 0) || AreClose(ActualHeight, 0))
            {
                return;
            }

            // Subscribed on each render pass; any earlier subscription is removed first so only
            // one handler stays attached.
            AdornedElement.LostKeyboardFocus -= AdornedElement_LostKeyboardFocus;
            AdornedElement.LostKeyboardFocus += AdornedElement_LostKeyboardFocus;

            drawingContext.DrawRectangle(_background, _pen, new Rect(0, 0, ActualWidth, ActualHeight));
        }

        private void AdornedElement_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Requires AdornerLayer to be assigned by the caller; otherwise the outline stays
            // after focus leaves. The handler is detached with it, so the element no longer keeps
            // the removed adorner alive.
            AdornedElement.LostKeyboardFocus -= AdornedElement_LostKeyboardFocus;
            AdornerLayer?.Remove(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            AdornedElement.LostKeyboardFocus -= AdornedElement_LostKeyboardFocus;
            AdornerLayer?.Remove(this);
        }

        // This function helps to determine equality for values that are "almost equal".
        private bool AreClose(double value1, double value2)
        {
            // In case they are Infinity (also accounts for Single.).
            if (value1 == value2)
            {
                return true;
            }

            // This computes (|value1| + |value2| + 10.0) * DBL_EPSILON.
            double eps = (Math.Abs(value1) + Math.Abs(value2) + 10.0) * DoubleEpsilon;
            double delta = value1 - value2;
            return (-eps < delta) && (eps > delta);
        }
    }
}
