/*
 * Code-behind for a WPF user control; its constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Views
{
    /// <summary>
    /// Interaction logic for DataModelView.xaml
    /// </summary>
    public partial class DataModelView : UserControl
    {
        public DataModelView()
        {
            this.InitializeComponent();
        }
    }
}
