/*
 * Switches the description text box between read-only display and editing. Edit makes the box
 * writable, swaps the Edit button for Done and moves focus into the box. Clicking Done or leaving
 * the box swaps the buttons back and makes the text read-only again.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage
{
    public partial class ArchivePreviewView : UserControl
    {
        public ArchivePreviewView()
        {
            InitializeComponent();
        }

        private void EditDescription_OnClick(object sender, RoutedEventArgs e)
        {
            DescriptionTextBox.IsReadOnly = false;
            EditDescription.Visibility = Visibility.Hidden;
            DoneEditDescription.Visibility = Visibility.Visible;
            DescriptionTextBox.Focus();
        }

        private void DoneDescription_OnClick(object sender, RoutedEventArgs e)
        {
            // Done reuses the lost-focus handler, so both ways of ending an edit restore the same
            // state.
            DescriptionTextBox_OnLostFocus(sender, e);
        }

        private void DescriptionTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // The Done button's visibility is the edit-mode flag, so a lost focus while not
            // editing changes nothing.
            if (DoneEditDescription.Visibility == Visibility.Visible)
            {
                EditDescription.Visibility = Visibility.Visible;
                DoneEditDescription.Visibility = Visibility.Hidden;
                DescriptionTextBox.IsReadOnly = true;
            }
        }

    }
}
