/*
 * WPF code-behind for a BaseControl toolbar menu view whose only logic is loading its XAML.
 */
using Zallevia.Plugin.IOLink.Localization;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Plugin.IOLink.UI.ToolBarMenus
{
    /// <summary>
    /// Interaktionslogik für DebugToolbarMenuView.xaml
    /// </summary>
    public partial class DebugToolbarMenuView : BaseControl
    {
        public DebugToolbarMenuView()
        {
            // Without this call the elements declared in the XAML are never created.
            InitializeComponent();
        }
    }
}
