/*
 * Code-behind for the control that shows link categories; it only loads its XAML and is excluded
 * from coverage.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.LinkCategoriesControl
{
    [ExcludeFromCodeCoverage]
    public partial class LinkCategoriesControl : UserControl
    {
        public LinkCategoriesControl()
        {
            InitializeComponent();
        }
    }
}
