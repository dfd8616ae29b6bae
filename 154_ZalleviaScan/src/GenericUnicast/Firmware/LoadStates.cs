/*
 * Lists outcomes of loading firmware: FileNotLoaded is 0 and so the default, FileLoaded is 1, and
 * the later values name specific failures.
 */
namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public enum LoadStates
    {
        FileNotLoaded = 0,
        FileLoaded,
        VersionMismatch,
        HardwareTypeIdMismatch,
        EnvironmentVariableParsingError,
        ExceptionOccuredWhileParsing,
        NoApplicationsFoundForPassedIndices
    }
}
