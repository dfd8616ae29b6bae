/*
 * Code-behind for the document list sidebar view. It only loads the XAML-defined layout and holds
 * no logic.
 */
using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views.SidebarFunctionViews.Document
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

        }
}
