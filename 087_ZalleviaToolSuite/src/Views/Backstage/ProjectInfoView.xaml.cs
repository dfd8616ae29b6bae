/*
 * Switches the description text box between read-only and editable. Edit makes it writable, swaps
 * in the Done button and focuses the box; losing focus is the only path back to read-only here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage
{
    public partial class ProjectInfoView : UserControl
    {
        public ProjectInfoView()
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

        private void DescriptionTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // The Done button's visibility marks edit mode, so focus changes outside editing have
            // no effect.
            if (DoneEditDescription.Visibility == Visibility.Visible)
            {
                EditDescription.Visibility = Visibility.Visible;
                DoneEditDescription.Visibility = Visibility.Hidden;
                DescriptionTextBox.IsReadOnly = true;
            }
        }
    }
}
