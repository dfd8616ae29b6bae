/*
 * Code-behind for a WPF overlay page view built on DataOverlayPageViewBase; the constructor only
 * loads the layout defined in XAML.
 */
using System.Windows.Controls;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.IssueCorrection
{
    /// <summary>
    /// Interaction logic for IssueCorrectionAssistantView.xaml
    /// </summary>
    public partial class IssueCorrectionAssistantView : DataOverlayPageViewBase
    {
        public IssueCorrectionAssistantView()
        {
            // Builds the XAML-declared elements, so it must run before any of them are used.
            InitializeComponent();
        }
    }
}
