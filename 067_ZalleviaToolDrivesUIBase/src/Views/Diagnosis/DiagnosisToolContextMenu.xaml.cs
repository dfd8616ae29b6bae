using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    /// <summary>
    /// Interaction logic for DiagnosisToolContextMenu.xaml
    /// </summary>
    [PageViewModelType(typeof(DiagnosisToolContextMenuViewModel))]
    public partial class DiagnosisToolContextMenu
    {
        #region Constructor
        /// <summary>
        /// Constructor to create a new instance.
        /// </summary>
        public DiagnosisToolContextMenu()
        {
            InitializeComponent();
        }
        #endregion
    }
}
