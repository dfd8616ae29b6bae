/*
 * Renders the bound document view model's description in the view's browser control, rebuilding
 * the page each time the DataContext changes to such a view model.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using log4net.Appender;
using log4net.Util;

namespace Zallevia.ToolSuite.Views.TopologyDesigner
{
    /// <summary>
    /// Interaction logic for DocumentItemFunctionView.xaml
    /// </summary>
    public partial class DocumentItemFunctionView : UserControl
    {
        public DocumentItemFunctionView()
        {
            InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var vm = this.DataContext as ViewModels.TopologyDesigner.FunctionViewModels.DocumentItemFunctionViewModel;
            if (vm != null)
            {
                // The UTF-8 preamble is put before the bytes so the browser reads the stream as
                // UTF-8 rather than guessing an encoding.
                var stream = new MemoryStream(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(vm.Description)).ToArray());
                DescriptionBrowser.NavigateToStream(stream);
            }
        }
    }
}
