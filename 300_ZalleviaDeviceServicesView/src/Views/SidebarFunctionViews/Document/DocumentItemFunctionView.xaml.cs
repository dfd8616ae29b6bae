using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document;

namespace Zallevia.DeviceServices.View.Views.SidebarFunctionViews.Document
{
    public partial class DocumentItemFunctionView : UserControl
    {
        public DocumentItemFunctionView()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent so the handler runs for each later data context
            // assignment.
            DataContextChanged += OnDataContextChanged;

        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (DataContext is DocumentItemFunctionViewModel model)
            {
                // The description is treated as markup text and shown in the browser control;
                // Encoding.Default is the system ANSI code page, so characters outside it are
                // lost.
                Stream stream = new MemoryStream(Encoding.Default.GetBytes(model.Description));
                // Nothing happens when the data context is not a DocumentItemFunctionViewModel, so
                // the browser keeps its previous content.
                DescriptionBrowser.NavigateToStream(stream);
            }
        }
    }
}
