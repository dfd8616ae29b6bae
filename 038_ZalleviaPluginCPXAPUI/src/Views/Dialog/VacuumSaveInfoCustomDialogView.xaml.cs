/*
 * Code-behind for a custom dialog's content, a UserControl whose constructor only builds its
 * XAML-declared elements.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.Dialog
{
    /// <summary>
    /// Interaction logic for VacuumSaveInfoCustomDialogView.xaml
    /// </summary>
    public partial class VacuumSaveInfoCustomDialogView : UserControl
    {
        public VacuumSaveInfoCustomDialogView()
        {
            InitializeComponent();
        }
    }
}
