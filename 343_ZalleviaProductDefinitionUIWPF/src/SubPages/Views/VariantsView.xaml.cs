/*
 * Builds on the list grouping base control and adds nothing beyond loading its XAML content.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using System.Windows;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    public partial class VariantsView : ListGroupingBaseControl
    {

        public VariantsView()
        {
            InitializeComponent();
        }
    }
}
