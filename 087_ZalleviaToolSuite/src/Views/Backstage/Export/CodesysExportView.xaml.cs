/*
 * Switches the description box between read-only and editable. Edit unlocks and focuses the box
 * and swaps in the Done button; Done locks the box again and brings back Edit.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels.Backstage.Export;
using log4net;

namespace Zallevia.ToolSuite.Views.Backstage.Export
{
    /// <summary>
    /// Interaction logic for CodesysExportView.xaml
    /// </summary>
    public partial class CodesysExportView
    {
        public CodesysExportView()
        {
            InitializeComponent();
        }

        private void DoneDescription_OnClick(object sender, RoutedEventArgs e)
        {
            // Acts only while the Done button is visible, so a click in the read-only state
            // changes nothing.
            if (DoneEditDescription.Visibility == Visibility.Visible)
            {
                EditDescription.Visibility = Visibility.Visible;
                DoneEditDescription.Visibility = Visibility.Hidden;
                DescriptionTextBox.IsReadOnly = true;
            }
        }

        private void EditDescription_OnClick(object sender, RoutedEventArgs e)
        {
            DescriptionTextBox.IsReadOnly = false;
            EditDescription.Visibility = Visibility.Hidden;
            DoneEditDescription.Visibility = Visibility.Visible;
            DescriptionTextBox.Focus();
        }
    }
}
