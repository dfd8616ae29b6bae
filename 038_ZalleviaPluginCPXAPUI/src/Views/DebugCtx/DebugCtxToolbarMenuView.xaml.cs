/*
 * Code-behind for a toolbar menu control that derives from BaseControl rather than a page base and
 * only loads its markup.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DebugCtx
{
    /// <summary>
    /// Interaction logic for DebugCtxToolbarMenuView.xaml
    /// </summary>
    public partial class DebugCtxToolbarMenuView : BaseControl
    {
        public DebugCtxToolbarMenuView()
        {
            InitializeComponent();
        }
    }
}
