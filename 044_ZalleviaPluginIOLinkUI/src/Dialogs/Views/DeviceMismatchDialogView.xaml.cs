/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;


namespace Zallevia.Plugin.IOLink.UI.Dialogs.Views
{
    public partial class DeviceMismatchDialogView : UserControl
    {
        public DeviceMismatchDialogView()
        {
            InitializeComponent();
        }
    }
}
