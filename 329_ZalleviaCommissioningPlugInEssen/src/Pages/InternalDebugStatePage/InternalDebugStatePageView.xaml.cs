/*
 * Code-behind for a WPF page view derived from DataPageViewBase; its only logic is a constructor
 * that builds the layout declared in the XAML.
 */
using System.Windows.Controls;
using Zallevia.Commissioning.DataModel.DataSerialization;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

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
            // Builds the XAML-declared elements; named elements stay null until this runs.
            InitializeComponent();
        }

    }
}
