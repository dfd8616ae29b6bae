/*
 * Code-behind for the IODD variants page, built on the list grouping base control; the constructor
 * only loads the XAML-defined content.
 */
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages.Views
{
    /// <summary>
    /// Interaction logic for IoddVariantsView.xaml
    /// </summary>
    public partial class IoddVariantsView : ListGroupingBaseControl
    {
        public IoddVariantsView()
        {
            InitializeComponent();
        }
    }
}
