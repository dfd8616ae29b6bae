/*
 * Text box for a parameter value that selects all its text on focus, on a double click and after
 * Enter, and that pushes its text to the binding source when Enter is pressed. IsValid and
 * IsCritical are the shared inherited ParameterProperties flags, so an enclosing viewer's state
 * reaches it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Zallevia.Parameter.Views
{
    public class ParameterTextBox : TextBox
    {
        public static readonly DependencyProperty IsValidProperty;
        public static readonly DependencyProperty IsCriticalProperty;

        static ParameterTextBox()
        {
            IsValidProperty = ParameterProperties.IsValidProperty.AddOwner(typeof(ParameterTextBox));
            IsCriticalProperty = ParameterProperties.IsCriticalProperty.AddOwner(typeof(ParameterTextBox));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterTextBox), 
                new FrameworkPropertyMetadata(typeof(ParameterTextBox)));
        }

        public bool IsValid
        {
            get { return (bool) GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        public bool IsCritical
        {
            get { return (bool) GetValue(IsCriticalProperty); }
            set { SetValue(IsCriticalProperty, value); }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // When the box is not yet focused, the click only focuses it; handling the click keeps
            // the press from moving the caret and undoing the SelectAll done on focus.
            if (!IsKeyboardFocusWithin)
            {
                Focus();
                e.Handled = true;
            }

            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            SelectAll();

            base.OnGotKeyboardFocus(e);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            SelectAll();

            base.OnMouseDoubleClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
            case Key.Return:
                // Enter pushes the text to the source right away instead of waiting for focus
                // loss; with no binding on Text nothing is pushed, but the text is still
                // reselected.
                BindingExpression me
                    = GetBindingExpression(TextProperty);

                if (me != null)
                {
                    me.UpdateSource();
                }
                SelectAll();
                break;
            }
            
            base.OnKeyDown(e);
        }
    }
}
