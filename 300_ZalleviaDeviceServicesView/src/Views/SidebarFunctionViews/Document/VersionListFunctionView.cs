/*
 * Code-behind for the version list sidebar view. It only loads the XAML-defined layout and holds
 * no logic.
 */
using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views.SidebarFunctionViews.Document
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

        }
}
