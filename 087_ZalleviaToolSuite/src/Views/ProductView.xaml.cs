/*
 * Code-behind for the product view, whose constructor only loads the XAML-defined content through
 * InitializeComponent and adds no logic.
 */
using System.Windows.Controls;
using Zallevia.Suite.Design.Extensions;
using Zallevia.ToolSuite.ViewModels;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for ProductView.xaml
    /// </summary>
    public partial class ProductView
    {
        #region Constructors

        public ProductView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
