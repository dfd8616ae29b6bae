using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    /// <summary>
    /// Interaction logic for DiagnosisManagementPage.xaml
    /// </summary>
    [PageViewModelType(typeof(DiagnosisManagementPageViewModel))]
    public partial class DiagnosisManagementPage
    {
        #region Constructor
        /// <summary>
        /// Constructor to create a new instance.
        /// </summary>
        public DiagnosisManagementPage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
