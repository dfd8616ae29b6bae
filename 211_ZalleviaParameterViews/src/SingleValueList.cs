/*
 * List box that selects an item when the left button is released over it, not when it is pressed.
 * Every mouse press inside it is marked handled in preview, and OnMouseUp then sets SelectedItem
 * itself. HideSelection is a plain flag that defaults to false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Zallevia.Parameter.Views
{
    public class SingleValueList : ListBox
    {
        public static readonly DependencyProperty HideSelectionProperty;

        static SingleValueList()
        {
            HideSelectionProperty = DependencyProperty.Register("HideSelection", typeof(bool), typeof(SingleValueList), new UIPropertyMetadata(false));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SingleValueList), new FrameworkPropertyMetadata(typeof(SingleValueList)));
        }

        public bool HideSelection
        {
            get { return (bool)GetValue(HideSelectionProperty); }
            set { SetValue(HideSelectionProperty, value); }
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                // Maps the element under the pointer to its ListBoxItem; a release over empty
                // space gives null, and nothing is selected.
                ListBoxItem item = ContainerFromElement(e.OriginalSource as DependencyObject) as ListBoxItem;

                if (item == null)
                {
                    return;
                }

                object content = ItemContainerGenerator.ItemFromContainer(item);

                if (content == null)
                {
                    return;
                }

                // Skips content that is no longer in Items, and below it, disabled items that are
                // themselves UIElements.
                if (!Items.Contains(content))
                {
                    return;
                }

                UIElement uiElement = content as UIElement;
                if (uiElement != null && !uiElement.IsEnabled)
                {
                    return;
                }

                SelectedItem = content;
            }
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // Marking the preview press handled also marks the bubbling MouseDown handled, since
            // the two share event data; this applies to any button, not only the left one.
            e.Handled = true;
        }
    }
}
