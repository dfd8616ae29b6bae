/*
 * Code-behind for the real-time values control: it loads its XAML and switches a button's caption
 * between two resource strings on each click.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.SuiteFundamentals.Presentation.Properties;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.Views
{
    public partial class RealTimeValuesView : UserControl
    {
        public RealTimeValuesView()
        {
            InitializeComponent();
        }

        private void TogglePreferences_OnClick(object sender, RoutedEventArgs e)
        {
            if(!(sender is Button button))
            {
                return;
            }

            // When the caption matches the select text it becomes the apply text, and any other
            // caption becomes the select text, so two clicks restore the start.
            if (button.Content.ToString() == Resource.SuiteFundamentals_ButtonSelect)
            {
                button.Content = Resource.SuiteFundamentals_Apply;
            }
            else
            {
                button.Content = Resource.SuiteFundamentals_ButtonSelect;
            }
        }
    }
}
