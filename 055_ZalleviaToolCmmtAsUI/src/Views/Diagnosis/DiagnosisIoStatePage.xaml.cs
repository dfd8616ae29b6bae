using System.Windows.Controls;

using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.Drives.UIBase.Views;
using Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis;

namespace Zallevia.Tool.CmmtAs.UI.Views.Diagnosis
{
    /// <summary>
    /// Interaction logic for the diagnosis of the Io state page
    /// </summary>
    [PageViewModelType(typeof(DiagnosisIoStatePageViewModel))]
    public partial class DiagnosisIoStatePage : BasePage
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public DiagnosisIoStatePage()
        {
            // This page derives from BasePage, not ParameterisationPage, so it has no filter
            // refresh override. InitializeComponent alone builds the XAML that displays the input
            // and output diagnosis state.
            InitializeComponent();
        }

        #endregion Construction
    }
}
