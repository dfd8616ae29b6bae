namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    // Codes of the native FirmwareLibrary that the export service (032) reads. The wrapper's own codes
    // (RockwellExportWrapperBase: 12 empty buffer text, 13 buffer not readable, 14 no buffer) keep their numbers;
    // the other numbers are chosen because no file names them, and the native stand-in (stubs/FirmwareLibrary) uses the same.

    /// <summary>Results of run_rockwell_export.</summary>
    public static class RockwellExportTypes
    {
        public const int RockwellExportSuccessful = 0;
        public const int RockwellExportDefaultError = 1;
        public const int RockwellExportConfDataDoesNotFitConfAssembly = 2;
        public const int RockwellExportTooManyMembers = 3;
        public const int RockwellExportUnableToCreateRootNode = 4;
        public const int RockwellExportMemoryError = 5;
        public const int RockwellExportConfNameTooLong = 6;
        public const int RockwellExportConfNameContainsLastUnderscore = 7;
        public const int RockwellExportConfNameContainsDoubleUnderscore = 8;
        public const int RockwellExportConfNameContainsInvalidChars = 9;
        public const int RockwellExportFailedPayloadTooLarge = 10;
        public const int RockwellExportUnexpectedError = 11;
        public const int RockwellExportUnableToReadData = 12;
        public const int RockwellExportUnableToCreateFile = 13;
        public const int RockwellExportTemplateNotInitialized = 14;
    }

    /// <summary>Results the plug-in's parameter callback returns to the native library.</summary>
    public static class ModuleResult
    {
        public const int ModuleResultSuccess = 0;
        public const int ModuleResultError = 1;
        public const int ModuleResultErrorInsufficientBuffer = 2;
    }

    /// <summary>Levels of the native library's logging callback.</summary>
    public static class LoggingLevels
    {
        public const int Error = 1;
        public const int Warning = 2;
        public const int Info = 3;
        public const int Debug = 4;
        public const int Verbose = 5;
    }

    /// <summary>Assembly choices beside the fixed assembly types: the library picks its default assembly.</summary>
    public enum AssemblyOptionExtended
    {
        DefaultAssembly = 0
    }
}
