/*
 * Code-behind for a sub-device scan list. A double-click on a row whose item is selected and valid
 * asks the view model to add the selected devices to the project. A left press on anything but a
 * row container moves keyboard focus back to the selected row, or to the list. A flag prevents the
 * add step from being re-entered while it is running.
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
using Zallevia.ToolSuite.EventArguments;

namespace Zallevia.ToolSuite.Views.SuiteWorkspace
{
    /// <summary>
    /// Interaction logic for SubDeviceScanListView.xaml
    /// </summary>
    public partial class SubDeviceScanListView
    {
        /// <summary>
        /// True only while AddSelectedDevicesToProject runs. A double-click delivered during that
        /// call, for example through a nested dispatcher loop, returns at once.
        /// </summary>
        private bool _multiInvocationBlock;

        public SubDeviceScanListView() => InitializeComponent();

        private void ItemsListView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource is the innermost element hit. Inside a row, its DataContext is the
            // row item; anywhere else the result is null and nothing happens.
            var deviceItem = (e.OriginalSource as FrameworkElement)?.DataContext as CoDeSysScanlistViewModel.CdsScannedDeviceItem;
            if (deviceItem != null && deviceItem.IsSelectedAndValid)
            {
                if(_multiInvocationBlock) return;
                _multiInvocationBlock = true;
                try
                {
                    // The finally block resets the flag even when this early return is taken or
                    // the add throws.
                    if (!(DataContext is IScanlistViewModel viewmodel))
                    {
                        return;
                    }

                    viewmodel.AddSelectedDevicesToProject();
                }
                finally
                {
                    _multiInvocationBlock = false;
                }
            }
        }

        /// <summary>
        /// Handles presses on inner elements such as row content or empty list space. Presses
        /// landing directly on a ListBoxItem keep the default handling.
        /// </summary>
        private void ItemsListView_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!(e.OriginalSource is System.Windows.Controls.ListBoxItem))
            {
                // With no selection, or when the selected item's container has not been generated,
                // focus falls back to the list itself.
                var selectedListBoxItem = ItemsListView?.SelectedItem == null
                    ? null
                    : ItemsListView.ItemContainerGenerator.ContainerFromItem(ItemsListView.SelectedItem) as System.Windows.Controls.ListBoxItem;
                if (selectedListBoxItem != null)
                {
                    selectedListBoxItem.Focus();
                }
                else
                    ItemsListView?.Focus();
            }
        }
    }
}
