/*
 * Attached properties that bind an ICommand to four mouse events: the bubbling MouseDown and
 * MouseUp and their tunnelling Preview counterparts. This lets markup route mouse presses to view
 * model commands. Setting one of the properties runs its change callback, which subscribes a
 * handler on the element. When the event fires, the handler reads the element's current command
 * and executes it with the MouseButtonEventArgs as parameter. The four regions repeat this
 * pattern.
 */
using System.Windows;
using System.Windows.Input;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedExtensions {
    public static class MouseCommands {
        /// <summary>
        /// No default value is given, so each property starts as null, and the change callback that
        /// wires up the element first runs when a command is set.
        /// </summary>
        public static readonly DependencyProperty DownProperty = DependencyProperty.RegisterAttached("Down", typeof(ICommand), typeof(MouseCommands), new FrameworkPropertyMetadata(DownChanged));
        public static readonly DependencyProperty PreviewDownProperty = DependencyProperty.RegisterAttached("PreviewDown", typeof(ICommand), typeof(MouseCommands), new FrameworkPropertyMetadata(PreviewDownChanged));
        public static readonly DependencyProperty UpProperty = DependencyProperty.RegisterAttached("Up", typeof(ICommand), typeof(MouseCommands), new FrameworkPropertyMetadata(UpChanged));
        public static readonly DependencyProperty PreviewUpProperty = DependencyProperty.RegisterAttached("PreviewUp", typeof(ICommand), typeof(MouseCommands), new FrameworkPropertyMetadata(PreviewUpChanged));

        #region Down

        /// <summary>
        /// The element is cast directly, so the property must be set on a FrameworkElement, and any
        /// other DependencyObject makes the cast throw. Removing the handler before adding it keeps
        /// one subscription per element, so a command assigned five times still runs once per
        /// press. Setting the value back to null leaves the handler subscribed; it then finds no
        /// command and does nothing.
        /// </summary>
        private static void DownChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
            FrameworkElement element = (FrameworkElement)dependencyObject;

            if (element != null) {
                element.MouseDown -= OnMouseDown;
                element.MouseDown += OnMouseDown;
            }
        }

        /// <summary>
        /// The command is looked up at event time on sender, the element the handler was attached
        /// to. A press on a child therefore runs the ancestor's command as the event bubbles up,
        /// and a replaced command takes effect on the next press. CanExecute is not consulted and
        /// the event is not marked handled, so it keeps routing to other handlers.
        /// </summary>
        private static void OnMouseDown(object sender, MouseButtonEventArgs e) {
            FrameworkElement element = (FrameworkElement)sender;

            if (element != null) {
                ICommand command = GetDown(element);
                command?.Execute(e);
            }
        }

        /// <summary>
        /// The null-conditional call makes Set do nothing for a null element and makes Get return
        /// null for one.
        /// </summary>
        public static void SetDown(UIElement uiElement, ICommand value) {
            uiElement?.SetValue(DownProperty, value);
        }

        public static ICommand GetDown(
            UIElement uiElement) {  //Methodennamen sind gemäß Microsoft Guidelines entsprechend festgelegt.
            return (ICommand)uiElement?.GetValue(DownProperty);
        }

        #endregion

        #region PreviewDown

        private static void PreviewDownChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
            FrameworkElement element = (FrameworkElement)dependencyObject;

            if (element != null) {
                element.PreviewMouseDown -= OnPreviewMouseDown;
                element.PreviewMouseDown += OnPreviewMouseDown;
            }
        }

        /// <summary>
        /// Runs in the tunnelling phase, before any MouseDown handler on the same route, with the
        /// same lookup and execution as the bubbling version.
        /// </summary>
        private static void OnPreviewMouseDown(object sender, MouseButtonEventArgs e) {
            FrameworkElement element = (FrameworkElement)sender;

            if (element != null) {
                ICommand command = GetPreviewDown(element);
                command?.Execute(e);
            }
        }

        public static void SetPreviewDown(UIElement uiElement, ICommand value) {
            uiElement?.SetValue(PreviewDownProperty, value);
        }

        public static ICommand GetPreviewDown(
            UIElement uiElement) {  //Methodennamen sind gemäß Microsoft Guidelines entsprechend festgelegt.
            return (ICommand)uiElement?.GetValue(PreviewDownProperty);
        }

        #endregion

        #region Up

        private static void UpChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
            FrameworkElement element = (FrameworkElement)dependencyObject;

            if (element != null) {
                element.MouseUp -= OnMouseUp;
                element.MouseUp += OnMouseUp;
            }
        }

        private static void OnMouseUp(object sender, MouseButtonEventArgs e) {
            FrameworkElement element = (FrameworkElement)sender;

            if (element != null) {
                ICommand command = GetUp(element);
                command?.Execute(e);
            }
        }

        public static void SetUp(UIElement uiElement, ICommand value) {
            uiElement?.SetValue(UpProperty, value);
        }

        public static ICommand GetUp(
            UIElement uiElement) {  //Methodennamen sind gemäß Microsoft Guidelines entsprechend festgelegt.
            return (ICommand)uiElement?.GetValue(UpProperty);
        }

        #endregion

        #region PreviewUp

        private static void PreviewUpChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
            FrameworkElement element = (FrameworkElement)dependencyObject;

            if (element != null) {
                element.PreviewMouseUp -= OnPreviewMouseUp;
                element.PreviewMouseUp += OnPreviewMouseUp;
            }
        }

        private static void OnPreviewMouseUp(object sender, MouseButtonEventArgs e) {
            FrameworkElement element = (FrameworkElement)sender;

            if (element != null) {
                ICommand command = GetPreviewUp(element);
                command?.Execute(e);
            }
        }

        public static void SetPreviewUp(UIElement uiElement, ICommand value) {
            uiElement?.SetValue(PreviewUpProperty, value);
        }

        public static ICommand GetPreviewUp(
            UIElement uiElement) {  //Methodennamen sind gemäß Microsoft Guidelines entsprechend festgelegt.
            return (ICommand)uiElement?.GetValue(PreviewUpProperty);
        }

        #endregion
    }
}
