/*
 * Lets XAML bind an ICommand to a mouse button event on a FrameworkElement through four attached
 * properties: Down, PreviewDown, Up and PreviewUp. Setting one runs its change callback, which
 * hooks the matching routed event with a shared static handler. When the event fires, the handler
 * reads the element's current command and executes it with the MouseButtonEventArgs as parameter.
 * Each property has its own handler, so they work independently on one element. CanExecute is
 * never checked, and the event is not marked handled, so it keeps routing.
 */
using System.Windows;
using System.Windows.Input;

namespace Zallevia.Tool.CommonUIComponents.AttachedExtensions
{
    public class MouseCommands
    {
        #region Down
        /// <summary>
        /// No default value is given, so it is null until set; the callback fires on every change
        /// of value, including a change back to null.
        /// </summary>
        public static readonly DependencyProperty DownProperty =
            DependencyProperty.RegisterAttached(
                "Down",
                typeof(ICommand),
                typeof(MouseCommands),
                new FrameworkPropertyMetadata(DownChanged)
                );

        /// <summary>
        /// The direct cast throws InvalidCastException if the property is set on a DependencyObject
        /// that is not a FrameworkElement, such as a plain UIElement passed to SetDown.
        /// </summary>
        private static void DownChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var uiElement = (FrameworkElement)dependencyObject;
            if (uiElement != null)
            {
                // Removing before adding keeps one subscription per element: if the command
                // changes from A to B, the handler stays attached once and later runs B. The
                // handler is not removed when the command is set back to null.
                uiElement.MouseDown -= OnMouseDown;
                uiElement.MouseDown += OnMouseDown;
            }
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var uiElement = (FrameworkElement)sender;
            if (uiElement != null)
            {
                var command = GetDown(uiElement);
                // The command is looked up at event time, so rebinding takes effect without
                // resubscribing; a null command makes this a no-op.
                command?.Execute(e);
            }
        }

        /// <summary>
        /// A null element is ignored rather than throwing; GetDown likewise returns null for a null
        /// element.
        /// </summary>
        public static void SetDown(UIElement uiElement, ICommand value)
        {
            uiElement?.SetValue(DownProperty, value);
        }

        public static ICommand GetDown(UIElement uiElement)
        {
            return (ICommand)uiElement?.GetValue(DownProperty);
        }
        #endregion

        #region PreviewDown
        public static readonly DependencyProperty PreviewDownProperty =
            DependencyProperty.RegisterAttached(
                "PreviewDown",
                typeof(ICommand),
                typeof(MouseCommands),
                new FrameworkPropertyMetadata(PreviewDownChanged)
                );

        /// <summary>
        /// Same pattern as Down, but on the tunnelling PreviewMouseDown event, which reaches this
        /// element before MouseDown, so its command runs first.
        /// </summary>
        private static void PreviewDownChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var uiElement = (FrameworkElement)dependencyObject;
            if (uiElement != null)
            {
                uiElement.PreviewMouseDown -= OnPreviewMouseDown;
                uiElement.PreviewMouseDown += OnPreviewMouseDown;
            }
        }

        private static void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var uiElement = (FrameworkElement)sender;
            if (uiElement != null)
            {
                var command = GetPreviewDown(uiElement);
                command?.Execute(e);
            }
        }

        public static void SetPreviewDown(UIElement uiElement, ICommand value)
        {
            uiElement?.SetValue(PreviewDownProperty, value);
        }

        public static ICommand GetPreviewDown(UIElement uiElement)
        {
            return (ICommand)uiElement?.GetValue(PreviewDownProperty);
        }
        #endregion

        #region Up
        public static readonly DependencyProperty UpProperty =
            DependencyProperty.RegisterAttached(
                "Up",
                typeof(ICommand),
                typeof(MouseCommands),
                new FrameworkPropertyMetadata(UpChanged)
                );

        /// <summary>
        /// Same pattern as Down, on the bubbling MouseUp event.
        /// </summary>
        private static void UpChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var uiElement = (FrameworkElement)dependencyObject;
            if (uiElement != null)
            {
                uiElement.MouseUp -= OnMouseUp;
                uiElement.MouseUp += OnMouseUp;
            }
        }

        private static void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            var uiElement = (FrameworkElement)sender;
            if (uiElement != null)
            {
                var command = GetUp(uiElement);
                command?.Execute(e);
            }
        }

        public static void SetUp(UIElement uiElement, ICommand value)
        {
            uiElement?.SetValue(UpProperty, value);
        }

        public static ICommand GetUp(UIElement uiElement)
        {
            return (ICommand)uiElement?.GetValue(UpProperty);
        }
        #endregion

        #region PreviewUp
        public static readonly DependencyProperty PreviewUpProperty =
            DependencyProperty.RegisterAttached(
                "PreviewUp",
                typeof(ICommand),
                typeof(MouseCommands),
                new FrameworkPropertyMetadata(PreviewUpChanged)
                );

        /// <summary>
        /// Same pattern again, on tunnelling PreviewMouseUp, which precedes MouseUp for the same
        /// release.
        /// </summary>
        private static void PreviewUpChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var uiElement = (FrameworkElement)dependencyObject;
            if (uiElement != null)
            {
                uiElement.PreviewMouseUp -= OnPreviewMouseUp;
                uiElement.PreviewMouseUp += OnPreviewMouseUp;
            }
        }

        private static void OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var uiElement = (FrameworkElement)sender;
            if (uiElement != null)
            {
                var command = GetPreviewUp(uiElement);
                command?.Execute(e);
            }
        }

        public static void SetPreviewUp(UIElement uiElement, ICommand value)
        {
            uiElement?.SetValue(PreviewUpProperty, value);
        }

        public static ICommand GetPreviewUp(UIElement uiElement)
        {
            return (ICommand)uiElement?.GetValue(PreviewUpProperty);
        }
        #endregion
    }
}
