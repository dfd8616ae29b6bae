using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Struct contains all relevant information about a software version.
    /// Current and pending version information are available.
    /// </summary>
    public struct SoftwareInformation
    {
        /// <summary>
        /// Software type name.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Name;

        /// <summary>
        /// Software type kind.
        /// </summary>
        public SoftwareKind Kind;

        /// <summary>
        /// Whether a current version is available or not.
        /// </summary>
        public bool HasCurrent;

        /// <summary>
        /// Current software version information.
        /// </summary>
        public Manifest CurrentManifest;

        /// <summary>
        /// Whether a pending version is available or not.
        /// </summary>
        public bool HasPending;

        /// <summary>
        /// Pending software version information.
        /// </summary>
        public Manifest PendingManifest;
    }
}
