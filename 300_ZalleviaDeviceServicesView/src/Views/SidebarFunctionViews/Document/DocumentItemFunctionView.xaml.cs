using System.IO;
using System.Linq;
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
                // it is encoded as UTF-8 with a byte order mark so every character is kept.
                Stream stream = new MemoryStream(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(model.Description)).ToArray());
                // Nothing happens when the data context is not a DocumentItemFunctionViewModel, so
                // the browser keeps its previous content.
                DescriptionBrowser.NavigateToStream(stream);
            }
        }
    }
}
