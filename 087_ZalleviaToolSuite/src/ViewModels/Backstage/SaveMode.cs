namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// The answers of the save question, as the results of its dialog buttons. Chosen because no file names its
    /// values.
    /// </summary>
    public enum SaveMode
    {
        Save = 1,
        NoSave = 2,
        Cancel = 3,
    }
}
