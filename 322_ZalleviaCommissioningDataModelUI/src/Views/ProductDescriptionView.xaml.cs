/*
 * Code-behind for a WPF window whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
namespace Zallevia.Commissioning.DataModel.UI.WPF.Views
{
    /// <summary>
    /// Interaction logic for ProductDescriptionView.xaml
    /// </summary>
    public partial class ProductDescriptionView : System.Windows.Window
    {
        public ProductDescriptionView()
        {
            this.InitializeComponent();
        }
    }
}
