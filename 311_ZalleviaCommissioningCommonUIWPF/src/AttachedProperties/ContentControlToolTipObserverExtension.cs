/*
 * Attached properties that show a content control's tool tip only when its content is wider than
 * the control. Setting ObserveOverlapping subscribes or unsubscribes a SizeChanged handler. On
 * each size change, the handler walks to the first visual child of the content presenter and
 * compares widths, and SizeOffset gives the control extra allowed width. The tool tip is updated
 * only when the observed element changes size.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedProperties
{
    [ExcludeFromCodeCoverage]
    public static class ContentControlToolTipObserverExtension
    {
        public static readonly DependencyProperty ObserveOverlappingProperty = 
            DependencyProperty.RegisterAttached(
                "ObserveOverlapping",
                typeof(bool), 
                typeof(ContentControlToolTipObserverExtension),
                new FrameworkPropertyMetadata(OnObserveOverlappingChanged));

        public static bool GetObserveOverlapping(DependencyObject dependencyObj)
        {
            // A null object reads as false here and as 0 for SizeOffset; the setters ignore null.
            return dependencyObj != null && (bool)dependencyObj.GetValue(ObserveOverlappingProperty);
        }

        public static void SetObserveOverlapping(DependencyObject dependencyObj, bool value)
        {
            dependencyObj?.SetValue(ObserveOverlappingProperty, value);
        }

        public static readonly DependencyProperty SizeOffsetProperty =
            DependencyProperty.RegisterAttached(
                "SizeOffset",
                typeof(double),
                typeof(ContentControlToolTipObserverExtension));

        public static double GetSizeOffset(DependencyObject dependencyObj)
        {
            return dependencyObj == null ? 0d : (double)dependencyObj.GetValue(SizeOffsetProperty);
        }

        public static void SetSizeOffset(DependencyObject dependencyObj, double value)
        {
            dependencyObj?.SetValue(SizeOffsetProperty, value);
        }

        private static void OnObserveOverlappingChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // The direct cast requires the target to be a FrameworkElement.
            var frameworkElement = (FrameworkElement)dependencyObject;

            if ((bool)e.NewValue)
            {
                // The callback runs only when the value changes, so setting true twice does not
                // subscribe twice.
                frameworkElement.SizeChanged += OnFrameworkElementSizeChanged;
            }
            else
            {
                frameworkElement.SizeChanged -= OnFrameworkElementSizeChanged;
            }
        }

        private static void OnFrameworkElementSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!(sender is ContentControl contentControl))
            {
                return;
            }

            // The tool tip is left as it is when there is no content presenter, no content, no
            // element inside it, or the tool tip is not a FrameworkElement, for example a plain
            // string.
            if (!(VisualTreeHelper.GetChild(contentControl, 0) is ContentPresenter contentPresenter) || contentPresenter.Content == null)
            {
                return;
            }

            if (!(VisualTreeHelper.GetChild(contentPresenter, 0) is FrameworkElement innerContent))
            {
                return;
            }

            if (!(contentControl.ToolTip is FrameworkElement toolTip))
            {
                return;
            }

            // Example: control width 100 and offset 10 give 110; inner content 115 wide shows the
            // tool tip, while content 105 wide collapses it.
            if (contentControl.ActualWidth + GetSizeOffset(contentControl) < innerContent.ActualWidth)
            {
                toolTip.Visibility = Visibility.Visible;
            }
            else
            {
                toolTip.Visibility = Visibility.Collapsed;
            }
        }
    }
}
