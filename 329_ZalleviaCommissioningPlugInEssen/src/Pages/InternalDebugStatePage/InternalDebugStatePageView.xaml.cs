using System.Windows.Controls;
using DataModel.Interfaces.ObjectStateWatcher;
using Zallevia.Commissioning.DataModel.DataSerialization;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Context;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.InternalDebugStatePage.Misc;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.InternalDebugStatePage.ViewModels;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.InternalDebugStatePage
{
    /// <summary>
    /// Interaction logic for InternalDebugStatePageView.xaml
    /// </summary>
    public partial class InternalDebugStatePageView : DataPageViewBase
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public InternalDebugStatePageView()
        {
            InitializeComponent();
        }

    }
}
