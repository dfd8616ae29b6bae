/*
 * Splash screen code-behind whose constructor only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for Splashscreen.xaml
    /// </summary>
    public partial class Splashscreen
    {
        #region Constructors

        public Splashscreen()
        {
            InitializeComponent();
        }

        #endregion
    }
}
