using System;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Used to describe the general capabilities of a software updater instance.
    /// </summary>
    [Flags]
    public enum UpdaterCapabilities
    {
        /// <summary>
        /// None capability.
        /// </summary>
        None = 0,

        /// <summary>
        /// Supports a fallback version.
        /// </summary>
        SupportsFallbackVersion = 1,

        /// <summary>
        /// This software updater instance can read the fallback software version.
        /// </summary>
        CanReadFallbackFile = 2,

        /// <summary>
        /// This software updater instance can write the fallback software version.
        /// </summary>
        CanWriteFallbackFile = 4,

        /// <summary>
        /// This software updater instance can read the current software version.
        /// </summary>
        CanReadCurrentFile = 8,

        /// <summary>
        /// This software updater instance can read the pending software version.
        /// </summary>
        CanReadPendingFile = 16,

        /// <summary>
        /// This software updater instance supports update keys.
        /// </summary>
        SupportsUpdateKey = 32,

        /// <summary>
        /// This software updater instance supports installation delays.
        /// </summary>
        SupportsInstallationDelay = 64,

        /// <summary>
        /// This software updater instance supports prepare-for-update calls.
        /// </summary>
        SupportsPrepareForUpdate = 128,

        /// <summary>
        /// This software updater instance supports confirmation after update.
        /// </summary>
        SupportsConfirmation = 256,

        /// <summary>
        /// This software updater instance supports retrieving the release date of the fallback version.
        /// </summary>
        SupportsFallbackReleaseDate = 512,

        /// <summary>
        /// This software updater instance supports retrieving the release date of the current version.
        /// </summary>
        SupportsCurrentReleaseDate = 1024,

        /// <summary>
        /// This software updater instance supports retrieving the release date of the pending version.
        /// </summary>
        SupportsPendingReleaseDate = 2048,

        /// <summary>
        /// This software updater supports loading the update directly, without storing it on the filesystem first.
        /// </summary>
        IsDirectLoading = 4096,

        /// <summary>
        /// This software updater instance supports change log references retrieval (release notes).
        /// </summary>
        SupportsChangeLogReference = 8192
    }
}
