using Arp.Base.Rsc.Commons.Services;
using System;
using System.Security;
using System.Security.Authentication;
using System.Security.Principal;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Provides a service to manage several software versions of connected nodes.
    /// </summary>
    /// <copydoc select="//SecureAttribute/Remarks"/>
    [RscService("Arp")]
    [Secure]
    [Wbm]
    public interface ISoftwareUpdateService
    {
        /// <summary>
        /// Retrieves a list of names for software updater instances.
        /// </summary>
        /// <returns>Software updater names list.</returns>
        [RscMethod(1)]
        [return: MaxStringSizeAttribute(64)]
        string[] GetUpdaterList();

        /// <summary>
        /// Gets the capabilities of the given software updater instance.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="capabilities">Software updater capabilities.</param>
        /// <returns>Status of the implementation of this method (done synchronously).</returns>
        [RscMethod(2)]
        StatusCode GetUpdaterCapabilities([MaxStringSize(64)] string updaterName, out UpdaterCapabilities capabilities);

        /// <summary>
        /// For an active control and a given manufacturer and software/firmware revision,
        /// the software update service has to check the possible update behavior.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component. May be an active control or safety device.
        /// </param>
        /// <param name="manufacturerUri">The manufacturer URI of the new software version.</param>
        /// <param name="softwareRevision">The software revision of the new software version.</param>
        /// <param name="patchIdentifiers">
        /// The identifier(s) of the firmware or software patch(es), if any exist. Patch identifiers
        /// is an optional field that provides additional information about the type and origin of firmware
        /// revision/version. It is important to use this, as it allows different manufacturers to RELEASE
        /// software with the same manufacturer URI and software revision representing the same basic
        /// software and for each manufacturer to attest there may possibly be patches supporting those releases.
        /// </param>
        /// <param name="updateBehavior">
        /// The summarized behavior of the software update service during software download,
        /// software update and node restart or power cycle.
        /// </param>
        /// <returns>Status of the implementation of this method (done synchronously or asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(3)]
        StatusCode GetUpdateBehavior(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            [MaxStringSize(512)] string manufacturerUri,
            [MaxStringSize(512)] string softwareRevision,
            [MaxStringSize(512)] string[] patchIdentifiers,
            out UpdateBehavior updateBehavior
        );

        /// <summary>
        /// Gets details about the current status of the components.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// The identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <param name="status">Current status.</param>
        /// <returns>Status of the implementation of this method (done synchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(4)]
        StatusCode GetStatus(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            out SoftwareUpdateStatus status
        );

        /// <summary>
        /// Gets the version of the software package.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component. May be an active control or safety device.
        /// </param>
        /// <param name="fileType">Software version file type.</param>
        /// <param name="version">The version details of this software package.</param>
        /// <returns>Status of the implementation of this method (done synchronously or asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is wrong.</exception>
        [RscMethod(5)]
        StatusCode GetSoftwareVersion(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            SoftwareVersionFileType fileType,
            out SoftwareVersionType version
        );

        /// <summary>
        /// Use this method to retrieve a new software package.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component. May be an active control or safety device.
        /// </param>
        /// <param name="fileType">Software version file type.</param>
        /// <param name="fileName">File name of the new software package.</param>
        /// <param name="async">Whether the operation should be completed asynchronously.</param>
        /// <param name="errorMessage">
        /// Error message.
        /// Only set by this method if the return value is set to TransferStatus.Error and in case of a detailed error information.
        /// </param>
        /// <returns>Transfer status.</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(6)]
        StatusCode SetSoftwarePackage(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            SoftwareVersionFileType fileType,
            [MaxStringSize(512)] string fileName,
            bool async,
            [MaxStringSize(512)] out string errorMessage
        );

        /// <summary>
        /// Use this method to retrieve an existent software package.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component. May be an active control or safety device.
        /// </param>
        /// <param name="fileType">Software version file type.</param>
        /// <param name="fileName">File name of the software package.</param>
        /// <returns>Transfer status.</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(7)]
        StatusCode GetSoftwarePackage(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            SoftwareVersionFileType fileType,
            [MaxStringSize(512)] string fileName
        );

        /// <summary>
        /// Prepares of the software update.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component. May be an active control or safety device.
        /// </param>
        /// <returns>Status of the implementation of this method (done asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(8)]
        StatusCode Prepare(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId
        );

        /// <summary>
        /// Aborts the prepare for software update.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component. May be an active control or safety device.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <returns>Status of the implementation of this method (done asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(9)]
        StatusCode Abort(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId
        );

        /// <summary>
        /// Resumes the prepare for software update.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <returns>Status of the implementation of this method (done asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(10)]
        StatusCode ResumePrepare(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId
        );

        /// <summary>
        /// Sets the Update-Keys of the safety devices.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// The identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <param name="updateKey">The Update Key itself in human-readable text.</param>
        /// <returns>Status of the implementation of this method (done asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(11)]
        StatusCode SetUpdateKey(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            [MaxStringSize(512)] SecureString updateKey
        );

        /// <summary>
        /// Sets the software installation to a time.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <param name="installationDelay">
        /// The time in milliseconds when the startup should be delayed.
        /// May contain the max. value of UInt64 to unlock the definitely locked software update state.
        /// </param>
        /// <returns>Status of the implementation of this method (done synchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(12)]
        StatusCode SetInstallationDelay(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            long installationDelay
        );

        /// <summary>
        /// Gets the installation delay time.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <returns>
        /// The remaining installation delay time in ms.
        /// The value 0 indicates deactivated delay or valid update key.
        /// </returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(13)]
        long GetInstallationDelay(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId
        );

        /// <summary>
        /// Installs the software in the servicing state.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component. May be an active control or safety device.
        /// </param>
        /// <param name="manufacturerUri">The manufacturer URI of the new software version.</param>
        /// <param name="softwareRevision">The software revision of the new software version.</param>
        /// <param name="patchIdentifiers">
        /// The identifier(s) of the firmware or software patch(es), if any exist.
        /// Patch identifiers is an optional field that provides additional information about the type and origin
        /// of firmware revision/version. It is important to use this, as it allows different manufacturers to RELEASE
        /// software with the same manufacturer URI and software revision representing the same basic software and
        /// for each manufacturer to attest there may possibly be patches supporting those releases.
        /// </param>
        /// <param name="autoResumePrepareForUpdate">
        /// This flag is used to allow the auto transition from
        /// the PreparedForUpdate state to the Resuming state like a resume method would do.
        /// This can be used if any kind of tool is used to use the resume method.
        /// </param>
        /// <returns>Status of the implementation of this method (done asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(14)]
        StatusCode InstallSoftwarePackage(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            [MaxStringSize(512)] string manufacturerUri,
            [MaxStringSize(512)] string softwareRevision,
            [MaxStringSize(512)] string[] patchIdentifiers,
            bool autoResumePrepareForUpdate
        );

        /// <summary>
        /// Resumes the installation if it was still pending.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <returns>Status of the implementation of this method (done asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(15)]
        StatusCode ResumeInstall(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId
        );

        /// <summary>
        /// Gets the confirmation timeout.
        /// </summary>
        /// <returns>The timeout in ms.</returns>
        [RscMethod(16)]
        long GetConfirmationTimeout();

        /// <summary>
        /// Sets the confirmation timeout.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// Identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <param name="timeout">The timeout in ms to set.</param>
        /// <returns>Status of the implementation of this method (done synchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(17)]
        StatusCode SetConfirmationTimeout(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            long timeout
        );

        /// <summary>
        /// Confirms the update so the failed status is deleted.
        /// </summary>
        /// <returns>Status of the implementation of this method (done asynchronously).</returns>
        [RscMethod(18)]
        StatusCode Confirm();

        /// <summary>
        /// Queries a flag if the node has prepared for installation.
        /// </summary>
        /// <returns>
        /// True if node has prepared for update and is ready for installation.
        /// False if node is installing the update.
        /// </returns>
        [RscMethod(19)]
        bool IsPreparedForUpdate();

        /// <summary>
        /// Forces the prepare for software update.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// The identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <returns>Status of the implementation of this method (done asynchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(20)]
        StatusCode ForcePrepare(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId
        );

        /// <summary>
        /// Clears the pending or fallback software package file. It removes all resources from your local PC,
        /// meaning that the software package in this version will not be usable anymore. Therefore, it is
        /// recommended that you only use this method in an emergency. For a more convenient way to remove
        /// resources from your local PC, use the ResourceManagement-Interface instead.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">
        /// The identification of the component.
        /// The component can be an Active Control or a Safety Device.
        /// </param>
        /// <param name="fileType">Software version file type.</param>
        /// <returns>Status of the implementation of this method (done synchronously).</returns>
        /// <exception cref="ArgumentException">Some method argument is null.</exception>
        [RscMethod(21)]
        StatusCode Clear(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            SoftwareVersionFileType fileType
        );

        /// <summary>
        /// Gets the identification of the components with a software update service.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <returns>
        /// If no components with software update service are detected, an empty list is returned.
        /// </returns>
        [RscMethod(22)]
        Component[] GetComponents(
            [MaxStringSize(64)] string updaterName
        );

        /// <summary>
        /// Gets circumstantial information about a file transfer.
        /// </summary>
        /// <param name="updaterName">Software updater name.</param>
        /// <param name="componentId">Identification of the component.</param>
        /// <param name="errorMessage">
        /// Additional information of the transfer status. Only contains detailed information when the operation fails.
        /// </param>
        /// <returns>File transfer status.</returns>
        [RscMethod(23)]
        StatusCode GetTransferStatus(
            [MaxStringSize(64)] string updaterName,
            [MaxStringSize(512)] string componentId,
            [MaxStringSize(512)] out string errorMessage
        );
    }
}
