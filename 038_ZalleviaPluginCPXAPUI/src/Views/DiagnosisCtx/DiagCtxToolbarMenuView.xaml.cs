/*
 * Code-behind for a toolbar menu control in the diagnosis area, built on BaseControl; its content
 * comes from the paired XAML markup.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using System.Windows.Controls.Primitives;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx
{
    /// <summary>
    /// Interaction logic for DiagCtxToolbarMenuView.xaml
    /// </summary>
    public partial class DiagCtxToolbarMenuView : BaseControl
    {
        public DiagCtxToolbarMenuView()
        {
            // InitializeComponent is generated from the XAML; without it the control has none of
            // its markup-defined elements.
            InitializeComponent();
        }
    }
}
