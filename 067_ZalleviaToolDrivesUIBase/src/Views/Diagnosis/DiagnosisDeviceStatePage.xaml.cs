using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    /// <summary>
    /// Interaction logic for DiagnosisDeviceStatePage.xaml
    /// </summary>
    [PageViewModelType(typeof(DiagnosisDeviceStatePageViewModel))]
    public partial class DiagnosisDeviceStatePage
    {
        #region Constructor
        /// <summary>
        /// Constructor to create a new instance.
        /// </summary>
        public DiagnosisDeviceStatePage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
