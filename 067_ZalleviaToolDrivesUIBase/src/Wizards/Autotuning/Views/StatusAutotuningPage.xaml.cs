/*
 * Code-behind for a WPF page of the autotuning wizard whose attribute names
 * StatusAutotuningPageViewModel as its view model type; layout comes from the XAML.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views
{
    /// <summary>
    /// Interaction logic for StatusAutotuningPage.xaml
    /// </summary>
    [PageViewModelType(typeof(StatusAutotuningPageViewModel))]
    public partial class StatusAutotuningPage : UserControl
    {
        public StatusAutotuningPage()
        {
            // Creates the XAML-declared controls; code touching named elements belongs after this
            // call.
            InitializeComponent();
        }
    }
}
