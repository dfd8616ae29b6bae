using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    /// <summary>
    /// Interaction logic for ConfigureTracePage.xaml
    /// </summary>
    [PageViewModelType(typeof(ConfigureTracePageViewModel))]
    public partial class ConfigureTracePage
    {
        #region Constructor
        /// <summary>
        /// Constructor to create a new instance.
        /// </summary>
        public ConfigureTracePage()
        {
            InitializeComponent();
        }
        #endregion
    }
}
