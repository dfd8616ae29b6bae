/*
 * Code-behind for a product chooser list. A left double-click on a row runs the add-to-project
 * command of that row's item, reached through its ScanFunctionHost. The row is identified from the
 * DataContext of the element that raised the mouse event.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.Common.Utilities;
using Zallevia.DeviceServices.Model;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Hosting.PlugInSide;
using Zallevia.Shortcuts.PlugInSide;
using Zallevia.ToolManagement.Models;
using Zallevia.ToolSuite.Contract;
using Zallevia.ToolSuite.Contract.Command;
using Zallevia.ToolSuite.Contract.TargetConfiguration;
using Zallevia.ToolSuite.Contract.Tool.AutomationIds;
using Zallevia.ToolSuite.Contract.Tool.AutomationIds.Attributes;
using Zallevia.ToolSuite.Contract.Tool.AutomationIds.EventArgs;
using Zallevia.ToolSuite.Contract.Tool.AutomationIds.Targets;
using Zallevia.ToolSuite.Contract.User;
using Zallevia.ToolSuite.Contract.UserInteraction;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.ViewModels.Administration;
using Zallevia.CodesysBasedTool.Broker.Contract;
using Zallevia.TargetConfigurations;
using Zallevia.TargetConfigurations.Base;
using Zallevia.DeviceServices.View;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.SuiteWorkspace
{
    /// <summary>
    /// Interaction logic for ScanCodesysScanlistProductChooserView.xaml
    /// </summary>
    public partial class ScanCodesysScanlistProductChooserView
    {
        public ScanCodesysScanlistProductChooserView() => InitializeComponent();

        /// <summary>
        /// ClickCount is 2 on the second press of a double-click, so single presses and right or
        /// middle double-clicks fall through with no action.
        /// </summary>
        private void UIElement_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2 && e.ChangedButton == MouseButton.Left)
            {
                // A sender that is not a FrameworkElement, or a DataContext of any other type, is
                // ignored.
                if ((sender as FrameworkElement)?.DataContext is ScanCodesysScanListProductChooserViewModel.ScannedCatalogDeviceItem item)
                {
                    // The null-conditional call skips execution when the host exposes no command.
                    // CanExecute is never consulted here, so the command has to guard against
                    // running when it should not.
                    item.ScanFunctionHost.AddDeviceToProject?.Execute(null);
                }
            }
        }
    }
}
