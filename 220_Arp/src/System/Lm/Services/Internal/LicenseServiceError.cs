/*
 * Lists license service outcomes from None (0) through AccessDenied (42) without gaps;
 * LicenseServiceResult pairs one of them with a uint ErrorCode.
 */
namespace Arp.System.Lm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    /// <summary>
    /// None is 0, so a default LicenseServiceResult, Container or LicenseUpdateResult carries None
    /// in its Error field.
    /// </summary>
    public enum LicenseServiceError : int
    {
        None = 0,
        LicenseAlreadyExists = 1,
        RuntimeOperationFailed = 2,
        RuntimeNotAvailable = 3,
        InvalidInputStream = 4,
        UpdateFailed = 5,
        UpdateBufferIsEmpty = 6,
        UpdateBufferIsInvalid = 7,
        NotSupportedByRuntime = 8,
        OperationFailed = 9,
        FailedToWriteIntoOutputStream = 10,
        FailedToReadFromInputStream = 11,
        LicenseNotSupported = 12,
        ContainerNotFound = 13,
        FailedToOpenFileForWriting = 14,
        FailedToWriteIntoFile = 15,
        FileDoesNotExist = 16,
        FailedToOpenFileForReading = 17,
        FailedToReadFromFile = 18,
        FileIsEmpty = 19,
        UpdateOutOfSequence = 20,
        InvalidParameter = 21,
        EntryNotFound = 22,
        DirectoryAccessDenied = 23,
        ConfigurationError = 24,
        LicenseDataAccessFailed = 25,
        ContextBufferIsInvalid = 26,
        BindingFailed = 27,
        ContainerTypeIsNotSupported = 28,
        ContainerTypeIsInactive = 29,
        StorageOperationFailed = 30,
        StorageIsNotAvailable = 31,
        DataIntegrityViolation = 32,
        UnknownDataType = 33,
        InvalidData = 34,
        UuidMismatches = 35,
        InvalidOperation = 36,
        ServerNotFound = 37,
        OperationNotPermitted = 38,
        NetworkError = 39,
        NoLicenseAvailable = 40,
        InvalidHandle = 41,
        AccessDenied = 42
    }

    /// <summary>
    /// Keeps a separate uint ErrorCode next to the enum value; container, file and stream
    /// operations return it, and LicenseStatus contains it.
    /// </summary>
    [WbmAttribute]
    public struct LicenseServiceResult
    {
        public LicenseServiceError Error;
        public uint ErrorCode;
    }
}
