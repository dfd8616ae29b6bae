using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.MethodListPage
{
    /// <summary>
    /// Interaction logic for MethodListPageView.xaml
    /// </summary>
    public partial class MethodListPageView : DataPageViewBase
    {
        #region construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="MethodListPageView"/> class.
        /// </summary>
        public MethodListPageView()
        {
            // Builds the visual tree from MethodListPageView.xaml; named elements stay null until
            // this call, so keep it the first step of the constructor.
            InitializeComponent();
        }

        #endregion
    }
}
