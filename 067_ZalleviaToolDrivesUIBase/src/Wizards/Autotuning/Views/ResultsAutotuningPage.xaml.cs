/*
 * Code-behind for a WPF page of the autotuning wizard whose attribute names
 * ResultsAutotuningPageViewModel as its view model type; layout comes from the XAML.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views
{
    /// <summary>
    /// Interaction logic for ResultsAutotuningPage.xaml
    /// </summary>
    [PageViewModelType(typeof(ResultsAutotuningPageViewModel))]
    public partial class ResultsAutotuningPage : UserControl
    {
        public ResultsAutotuningPage()
        {
            // Loads the XAML-defined content, so named elements exist only after this call
            // returns.
            InitializeComponent();
        }
    }
}
