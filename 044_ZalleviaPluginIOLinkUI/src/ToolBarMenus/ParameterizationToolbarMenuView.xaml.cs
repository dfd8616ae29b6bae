/*
 * Code-behind for a WPF toolbar menu view, built from BaseControl, that just loads its XAML
 * content.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Plugin.IOLink.UI.ToolBarMenus
{
    /// <summary>
    /// Interaktionslogik für ParameterizationToolbarMenuView.xaml
    /// </summary>
    public partial class ParameterizationToolbarMenuView : BaseControl
    {
        public ParameterizationToolbarMenuView()
        {
            // Creates the elements declared in the XAML; skipping it leaves the view empty.
            InitializeComponent();
        }
        
    }
}
