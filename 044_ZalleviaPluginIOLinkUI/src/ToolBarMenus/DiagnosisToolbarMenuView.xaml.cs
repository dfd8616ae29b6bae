/*
 * WPF code-behind for a BaseControl toolbar menu view that adds no behavior beyond loading its
 * XAML.
 */
using Zallevia.Plugin.IOLink.Localization;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Plugin.IOLink.UI.ToolBarMenus
{
    /// <summary>
    /// Interaktionslogik für DiagnosisToolbarMenuView.xaml
    /// </summary>
    public partial class DiagnosisToolbarMenuView : BaseControl
    {
        public DiagnosisToolbarMenuView()
        {
            // Builds the elements declared in the XAML; skipping it leaves the control empty.
            InitializeComponent();
        }
    }
}
