/*
 * Code-behind for a debug page that forwards a left mouse button release on an element to the view
 * model's OpenLocalFolder command.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DebugCtx
{
    /// <summary>
    /// Interaction logic for DebugSideLoadingView.xaml
    /// </summary>
    public partial class DebugSideLoadingView : PageViewBase
    {
        public DebugSideLoadingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires DataContext to be a DebugSideLoadingViewModel. The command runs with a null
        /// parameter and without a CanExecute check.
        /// </summary>
        private void UIElement_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ((DebugSideLoadingViewModel) DataContext).OpenLocalFolder.Execute(null);
        }
    }
}
