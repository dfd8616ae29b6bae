/*
 * Moves keyboard focus to a chosen control each time the attached toggle button is clicked. The
 * button is stored when the behavior attaches, so the same instance can be unsubscribed when it
 * detaches. The click handler does nothing while FocusElement is unset; otherwise it makes the
 * target focusable and then hands it keyboard focus.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.Commissioning.Common.UI.WPF.Behaviors
{
    [ExcludeFromCodeCoverage]
    public class FocusElementAfterClickToggleButtonBehavior : Behavior<ToggleButton>
    { 
        public static readonly DependencyProperty FocusElementProperty =
            DependencyProperty.Register("FocusElement", typeof(Control), typeof(FocusElementAfterClickToggleButtonBehavior), new UIPropertyMetadata());

        public Control FocusElement
        {
            get { return (Control)GetValue(FocusElementProperty); }
            set { SetValue(FocusElementProperty, value); }
        }

        ToggleButton _associatedButton;
        protected override void OnAttached()
        {
            _associatedButton = AssociatedObject;
            _associatedButton.Click += AssociatedButtonClick;
        }

        protected override void OnDetaching()
        {
            _associatedButton.Click -= AssociatedButtonClick;
        }

        private void AssociatedButtonClick(object sender, RoutedEventArgs e)
        {
            //Don't behave if we don't have a source
            if (FocusElement == null) return;

            //We need the Focusable for this element or else activation will just change to another window.
            FocusElement.Focusable = true;
            // Keyboard.Focus does not move focus to an element that is not focusable, which is why
            // Focusable is forced to true on the line above.
            Keyboard.Focus(FocusElement);
        }
    }
}
