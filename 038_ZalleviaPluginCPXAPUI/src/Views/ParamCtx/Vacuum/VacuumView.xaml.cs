using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx.Vacuum
{
    /// <summary>
    /// The vacuum page: pressure, quality and valve status, suction, ejection and teaching.
    /// </summary>
    public partial class VacuumView : PageViewBase
    {
        public VacuumView()
        {
            InitializeComponent();
        }
    }
}
