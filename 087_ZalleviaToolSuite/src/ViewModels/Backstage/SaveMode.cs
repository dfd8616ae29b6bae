namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    // Declared nowhere in the checkout; written from its caller (the project backstage's question whether to save
    // the changes before the project closes).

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
