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
        UnkonwnError = uint.MaxValue
    }
}
