/*
 * Code-behind for the autotuning wizard view. It loads its XAML, and its attribute names
 * AutotuningWizardViewModel as the view model type.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views
{
    /// <summary>
    /// Interaction logic for AutotuningWizard.xaml
    /// </summary>
    [PageViewModelType(typeof(AutotuningWizardViewModel))]
    public partial class AutotuningWizard
    {
        /// <summary>
        /// C'tor
        /// </summary>
        public AutotuningWizard()
        {
            // Creates the controls defined in the XAML markup.
            InitializeComponent();
        }
    }
}
