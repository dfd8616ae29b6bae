namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.ProcessData
{
    /// <summary>
    /// The format the process data table shows its values in.
    /// </summary>
    public enum ProcessDataFormat
    {
        Boolean
    }
}
