/*
 * Creates the main tab view, whose constructor only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.CustomWindow;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    ///     Interaction logic for MainTabView.xaml
    /// </summary>
    public partial class MainTabView
    {
        public MainTabView()
        {
            InitializeComponent();
        }
    }
}
