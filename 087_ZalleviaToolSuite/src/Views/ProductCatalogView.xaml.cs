/*
 * Code-behind for the product catalog view; the constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for ProductCatalogView.xaml
    /// </summary>
    public partial class ProductCatalogView
    {
        #region Constructors

        public ProductCatalogView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
