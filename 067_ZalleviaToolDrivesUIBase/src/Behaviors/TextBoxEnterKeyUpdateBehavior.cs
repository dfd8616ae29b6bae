/*
 * Ends editing of a TextBox on Enter or Escape by moving keyboard focus to the next element, so a
 * Text binding that updates on lost focus pushes the value.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class TextBoxEnterKeyUpdateBehavior : Behavior<TextBox>
    {
        protected override void OnAttached()
        {
            if (AssociatedObject != null)
            {
                base.OnAttached();
                AssociatedObject.KeyDown += AssociatedObject_KeyDown;
            }
        }

        protected override void OnDetaching()
        {
            if (AssociatedObject != null)
            {
                AssociatedObject.KeyDown -= AssociatedObject_KeyDown;
                base.OnDetaching();
            }
        }

        private void AssociatedObject_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender is TextBox textBox && (e.Key == Key.Enter || e.Key == Key.Return || e.Key == Key.Escape))
            {
                // Puts the caret back at the start so long text shows from its beginning once
                // focus leaves.
                textBox.SelectionStart = 0;
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
