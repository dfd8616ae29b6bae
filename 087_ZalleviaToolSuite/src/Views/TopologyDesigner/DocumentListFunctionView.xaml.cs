/*
 * Keeps the list view model's selected document in step with keyboard focus: when focus lands on a
 * list item whose content is a list-item function view model, that item becomes the DataContext's
 * SelectedDocument.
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
    /// Interaction logic for DocumentListFunctionView.xaml
    /// </summary>
    public partial class DocumentListFunctionView : UserControl
    {
        public DocumentListFunctionView()
        {
            InitializeComponent();
        }

        private void ItemsListView_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Focus moving to anything other than a ListViewItem itself, including elements inside
            // an item, leaves the selection unchanged.
            var newItem = e.NewFocus as ListViewItem;
            if (newItem != null)
            {
                var docItem = newItem.Content as IListItemFunctionViewModel;
                if (docItem != null)
                {
                    var vm = DataContext as DocumentListFunctionViewModel;
                    if (vm != null)
                        vm.SelectedDocument = docItem;
                }
            }
        }
    }
}
