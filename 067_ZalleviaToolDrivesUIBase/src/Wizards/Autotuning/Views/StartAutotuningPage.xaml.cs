/*
 * Code-behind for a WPF page of the autotuning wizard whose attribute names
 * StartAutotuningPageViewModel as its view model type; layout comes from the XAML.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views
{
    /// <summary>
    /// Interaction logic for StartAutotuningPage.xaml
    /// </summary>
    [PageViewModelType(typeof(StartAutotuningPageViewModel))]
    public partial class StartAutotuningPage : UserControl
    {
        public StartAutotuningPage()
        {
            // Builds the element tree from the XAML, which must happen before any named control is
            // used.
            InitializeComponent();
        }
    }
}
