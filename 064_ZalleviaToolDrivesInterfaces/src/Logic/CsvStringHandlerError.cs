namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Definiert Fehler die beim CSVStringHandling auftreten können.
    /// </summary>
    public enum CsvStringHandlerError : uint
    {
        // !! bitte nicht aendern, fuer Restschnittsstelleneinhaltung notwendig 
        None = 0,
        /// <summary>
        /// The numbers are part of the interface and must stay as they are; new errors need new
        /// values.
        /// </summary>
        VersionNotValid = 1,
        FileCorrupt = 2,
        HeaderNotValid = 3,
        PluginTypeNotValid = 4,
        /// <summary>
        /// Catch-all for failures that have no specific code.
        /// </summary>
        UnkonwnError = uint.MaxValue,
        // Names the drives file handlers (066) return: NoError is None, InvalidCsvString a corrupt file, Unknown the unknown error; FileEmpty a file without content
        NoError = None,
        InvalidCsvString = FileCorrupt,
        Unknown = UnkonwnError,
        FileEmpty = PluginTypeNotValid + 1,
    }
}
