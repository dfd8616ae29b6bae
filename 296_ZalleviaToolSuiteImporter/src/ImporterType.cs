namespace Zallevia.ToolSuite.Importer
{
    /// <summary>
    /// Names the importer of a file whose import the suite hands on over a restart
    /// (the update manager writes "type!file[!project]", the start page reads it back).
    /// </summary>
    public enum ImporterType
    {
        Unknown,
        SstImporter,
        XpdImporter,
        HgoImporter,
        EmsImporter
    }
}
