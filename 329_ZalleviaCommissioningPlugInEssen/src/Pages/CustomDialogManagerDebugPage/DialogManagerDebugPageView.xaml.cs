/*
 * Code-behind for a WPF page view derived from PageViewBase; its constructor runs the base
 * constructor and then loads the page's XAML layout.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.CustomDialogManagerDebugPage
{
    [ExcludeFromCodeCoverage]
    public partial class DialogManagerDebugPageView : PageViewBase
    {
        public DialogManagerDebugPageView()
            : base()
        {
            // Builds the elements declared in the XAML markup; named elements stay null until this
            // call runs.
            this.InitializeComponent();
        }
    }
}
