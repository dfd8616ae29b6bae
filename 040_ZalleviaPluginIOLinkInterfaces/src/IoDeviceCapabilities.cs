/*
 * Immutable set of five capability flags for an IO device, with a shared Empty instance in which
 * every flag is false.
 */
namespace Zallevia.Plugin.IOLink.Interfaces
{
    public class IoDeviceCapabilities
    {
        public IoDeviceCapabilities(bool supportsBackupRestore, bool supportsBlockParameter, bool supportsParameterAccessLock, bool supportsBackupRestoreAccessLock, bool supportsLocalParametrizationAccessLock)
        {
            SupportsBackupRestore = supportsBackupRestore;
            SupportsBlockParameter = supportsBlockParameter;
            SupportsParameterAccessLock = supportsParameterAccessLock;
            SupportsBackupRestoreAccessLock = supportsBackupRestoreAccessLock;
            SupportsLocalParametrizationAccessLock = supportsLocalParametrizationAccessLock;
        }

        public bool SupportsBackupRestore { get; }
        public bool SupportsBlockParameter { get; }
        public bool SupportsParameterAccessLock { get; }
        public bool SupportsBackupRestoreAccessLock { get; }
        public bool SupportsLocalParametrizationAccessLock { get; }

        /// <summary>
        /// A single instance is shared by every user of Empty, which works because all properties
        /// are get-only; when adding a flag, keep constructor order exact, since all parameters are
        /// bools and a swap compiles silently.
        /// </summary>
        public static readonly IoDeviceCapabilities Empty = new IoDeviceCapabilities(false, false, false, false, false);
    }
}
