using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.UIBase.Attributes;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    [PageViewModelType(typeof(FirstSetupWizardViewModel))]
    public partial class FirstSetupWizard
    {
        public FirstSetupWizard()
        {
            InitializeComponent();
        }
    }
}
