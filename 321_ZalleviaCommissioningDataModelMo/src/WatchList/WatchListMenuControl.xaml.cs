/*
 * Code-behind for a StackPanel-based watch-list menu whose constructor only loads its XAML
 * content.
 */
using System.Windows.Controls;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList
{
    /// <summary>
    /// Interaction logic for WatchListMenuControl.xaml
    /// </summary>
    public partial class WatchListMenuControl : StackPanel
    {
        public WatchListMenuControl()
        {
            InitializeComponent();
        }
    }
}
