/*
 * Code-behind for the scan list. A double-click on any device row calls
 * TrackEventAndAddSelectedDevicesToProject on the ScanlistViewModel, guarded against re-entry by a
 * flag. Keyboard focus landing on a row marks that row's DeviceItem as selected. A left press on
 * anything but a row container returns focus to the selected row, or to the list.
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
	/// Interaction logic for ScanlistView.xaml
	/// </summary>
	public partial class ScanlistView
	{
        /// <summary>
        /// Set only for the duration of the add call, so a second double-click arriving during it,
        /// for example from a nested message loop, is dropped.
        /// </summary>
        private bool _multiInvocationBlock;

        public ScanlistView() => InitializeComponent();

        private void ItemsListView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Unlike the sub-device list, any DeviceItem row qualifies here; there is no selection
            // or validity check.
            if ((e.OriginalSource as FrameworkElement)?.DataContext is ScanlistViewModel.DeviceItem)
            {
                if(_multiInvocationBlock) return;
                _multiInvocationBlock = true;
                try
                {
                    // If the DataContext is not a ScanlistViewModel, nothing is added, and the
                    // finally block still clears the flag.
                    if (!(DataContext is ScanlistViewModel viewmodel))
                    {
                        return;
                    }

                    viewmodel.TrackEventAndAddSelectedDevicesToProject();
                }
                finally
                {
                    _multiInvocationBlock = false;
                }
            }
        }

        private void ItemsListView_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Only focus moving onto a ListViewItem itself counts. Focus moving to a control
            // inside a row gives a different NewFocus and leaves selection unchanged.
            var listViewItem = e.NewFocus as System.Windows.Controls.ListViewItem;
            if (listViewItem != null)
            {
                // Makes selection follow keyboard focus: arrowing or tabbing onto a row whose
                // content is a DeviceItem selects that item.
                if (listViewItem.Content is ScanlistViewModel.DeviceItem listViewItemContent)
                    listViewItemContent.IsSelected = true;
            }
        }

        private void ItemsListView_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!(e.OriginalSource is System.Windows.Controls.ListBoxItem))
            {
                // When no container is found for the current SelectedItem, focus goes to the list
                // itself.
                var selectedListBoxItem = ItemsListView?.ItemContainerGenerator.ContainerFromItem(ItemsListView.SelectedItem) as System.Windows.Controls.ListBoxItem;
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
