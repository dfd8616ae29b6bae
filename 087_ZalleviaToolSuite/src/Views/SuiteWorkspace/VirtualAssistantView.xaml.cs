/*
 * Code-behind that activates the virtual assistant's view model when the view becomes visible and
 * the model reports itself inactive. This happens on the first showing and on any later showing
 * after it has gone inactive.
 */
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using System.ComponentModel.Composition;
using System.Windows;
using Zallevia.Shortcuts.Contract;
using Zallevia.Connection.Contract;
using Zallevia.Common.Utilities;
using Zallevia.Shortcuts.PlugInSide;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.SuiteWorkspace
{
    /// <summary>
    /// Interaction logic for VirtualAssistantView.xaml
    /// </summary>
    public partial class VirtualAssistantView
    {
        public VirtualAssistantView()
        {
            InitializeComponent();
        }

        private void VirtualAssistantView_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hiding the view raises the same event, so activation follows only a change to
            // visible.
            if (!this.IsVisible) return;

            if (this.DataContext is VirtualAssistantViewModel vm && !vm.IsActive)
            {
                vm.ActivateCommand.Execute(null);
            }
        }
    }
}
