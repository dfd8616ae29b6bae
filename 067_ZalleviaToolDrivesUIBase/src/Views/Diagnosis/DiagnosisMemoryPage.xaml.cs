using System.Windows;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    /// <summary>
    /// Interaction logic for DiagnosisMemoryPage.xaml
    /// </summary>
    [PageViewModelType(typeof(DiagnosisMemoryPageViewModel))]
    public partial class DiagnosisMemoryPage
    {
        #region Constructor
        /// <summary>
        /// Constructor to create a new instance.
        /// </summary>
        public DiagnosisMemoryPage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
