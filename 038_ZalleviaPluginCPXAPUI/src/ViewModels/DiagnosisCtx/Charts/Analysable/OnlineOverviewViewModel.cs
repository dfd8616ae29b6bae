namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts.Analysable
{
    /// <summary>
    /// The overview chart page of a running cable quality analysis.
    /// </summary>
    public class OnlineOverviewViewModel : OverviewViewModel
    {
    }
}
