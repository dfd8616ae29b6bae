/*
 * Defines an attached bool property. Setting it to true on a Popup subscribes to the popup's
 * Opened event, and on each opening the popup's child is made focusable and given both logical and
 * keyboard focus.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    public static class PopupFocusBehavior
    {
        public static readonly DependencyProperty FocusOnOpenProperty =
            DependencyProperty.RegisterAttached(
                "FocusOnOpen",
                typeof(bool),
                typeof(PopupFocusBehavior),
                new PropertyMetadata(false, OnFocusOnOpenChanged));

        public static bool GetFocusOnOpen(DependencyObject obj)
        {
            return (bool)obj.GetValue(FocusOnOpenProperty);
        }

        public static void SetFocusOnOpen(DependencyObject obj, bool value)
        {
            obj.SetValue(FocusOnOpenProperty, value);
        }

        private static void OnFocusOnOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A handler is added only when the new value is true and the target is a Popup. Each
            // change to true adds one more handler.
            if (d is Popup popup && (bool)e.NewValue)
            {
                popup.Opened += (sender, _) =>
                {
                    // The child must be a FrameworkElement, and other child types get no focus.
                    if (popup.Child is FrameworkElement child)
                    {
                        child.Focusable = true;
                        child.Focus();
                        Keyboard.Focus(child);
                    }
                };
            }
        }
    }
}
