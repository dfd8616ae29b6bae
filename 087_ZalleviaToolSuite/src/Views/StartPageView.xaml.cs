/*
 * Start page code-behind; the constructor only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for StartPageView.xaml
    /// </summary>
    public partial class StartPageView
    {
        #region Constructors

        public StartPageView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
