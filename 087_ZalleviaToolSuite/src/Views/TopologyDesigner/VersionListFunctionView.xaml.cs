/*
 * Mirrors keyboard focus into selection for a version list: a focused list item holding a
 * list-item function view model becomes SelectedFunction of the ListFunctionViewModel in
 * DataContext.
 */
using System.Windows.Controls;
using System.Windows.Input;
using log4net;
using log4net.Appender;
using log4net.Util;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels;

namespace Zallevia.ToolSuite.Views.TopologyDesigner
{
    /// <summary>
    /// Interaction logic for VersionListFunctionView.xaml
    /// </summary>
    public partial class VersionListFunctionView : UserControl
    {

        public VersionListFunctionView()
        {
            InitializeComponent();
        }

        private void ItemsListView_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var newItem = e.NewFocus as ListViewItem;
            // All three checks must pass; otherwise the selection stays as it was.
            if (newItem != null && newItem.Content is IListItemFunctionViewModel && DataContext is ListFunctionViewModel)
                ((ListFunctionViewModel)DataContext).SelectedFunction = (IListItemFunctionViewModel)newItem.Content;
        }
    }
}
