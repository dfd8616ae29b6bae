/*
 * Copies an element's ActualWidth and ActualHeight, which WPF exposes as read-only, into two
 * attached double properties that can be bound. Setting Observe to true subscribes one shared
 * static SizeChanged handler and pushes the current size once. Setting it to false unsubscribes
 * and leaves the last copied values in place. Until Observe is first turned on, both copies hold
 * their default of 0.0.
 */
using System.Windows;

namespace Zallevia.Suite.Design.AttachedProperties
{
    public static class ActualSizeProps
    {
        public static bool GetObserve(FrameworkElement frameworkElement)
        {
            return (bool)frameworkElement.GetValue(ObserveProperty);
        }

        public static void SetObserve(FrameworkElement frameworkElement, bool observe)
        {
            frameworkElement.SetValue(ObserveProperty, observe);
        }

        public static readonly DependencyProperty ObserveProperty =
          DependencyProperty.RegisterAttached(
          "Observe",
          typeof(bool),
          typeof(ActualSizeProps),
          new FrameworkPropertyMetadata(OnObserveChanged));

        /// <summary>
        /// This runs only when Observe's value actually changes, so setting true twice does not
        /// subscribe twice. The cast throws InvalidCastException if Observe is set on a
        /// DependencyObject that is not a FrameworkElement.
        /// </summary>
        private static void OnObserveChanged(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            var frameworkElement = (FrameworkElement)dependencyObject;
            if ((bool)e.NewValue)
            {
                frameworkElement.SizeChanged += OnFrameworkElementSizeChanged;

                // ... set initial value of ActualWidth/ActualHeight (size not changed):
                OnFrameworkElementSizeChanged(frameworkElement, null);
            }
            else
            {
                frameworkElement.SizeChanged -= OnFrameworkElementSizeChanged;
            }
        }

        /// <summary>
        /// The event args are never read, which lets OnObserveChanged call this with null for the
        /// first push. A sender that is not a FrameworkElement is skipped.
        /// </summary>
        private static void OnFrameworkElementSizeChanged(
            object sender,
            SizeChangedEventArgs e)
        {
            var frameworkElement = sender as FrameworkElement;
            if (frameworkElement == null)
            {
                return;
            }

            // ... do not touch binding of FE.ActualWidth; just update its value: 
            frameworkElement.SetCurrentValue(ActualWidthProperty, frameworkElement.ActualWidth);
            frameworkElement.SetCurrentValue(ActualHeightProperty, frameworkElement.ActualHeight);
        }

        public static double GetActualWidth(FrameworkElement frameworkElement)
        {
            return (double)frameworkElement.GetValue(ActualWidthProperty);
        }

        public static void SetActualWidth(FrameworkElement frameworkElement, double actualWidth)
        {
            frameworkElement.SetValue(ActualWidthProperty, actualWidth);
        }

        /// <summary>
        /// Registered without metadata, so the value defaults to 0.0 and has no change callback. It
        /// changes through the SizeChanged handler, SetActualWidth or a binding.
        /// </summary>
        public static readonly DependencyProperty ActualWidthProperty =
            DependencyProperty.RegisterAttached(
            "ActualWidth",
            typeof(double),
            typeof(ActualSizeProps));

        public static double GetActualHeight(FrameworkElement frameworkElement)
        {
            return (double)frameworkElement.GetValue(ActualHeightProperty);
        }

        public static void SetActualHeight(FrameworkElement frameworkElement, double actualHeight)
        {
            frameworkElement.SetValue(ActualHeightProperty, actualHeight);
        }

        public static readonly DependencyProperty ActualHeightProperty =
            DependencyProperty.RegisterAttached(
            "ActualHeight",
            typeof(double),
            typeof(ActualSizeProps));
    }
}
