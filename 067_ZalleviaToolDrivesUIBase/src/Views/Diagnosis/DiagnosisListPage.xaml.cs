using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    /// <summary>
    /// Interaction logic for DiagnosisListPage.xaml
    /// </summary>
    [PageViewModelType(typeof(DiagnosisListPageViewModel))]
    public partial class DiagnosisListPage
    {
        #region Constructor
        /// <summary>
        /// Constructor to create a new instance.
        /// </summary>
        public DiagnosisListPage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
