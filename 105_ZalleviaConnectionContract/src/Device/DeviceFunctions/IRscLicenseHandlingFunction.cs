using System;
using System.Threading;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Provides possibility to check for rsc licenses.
    /// </summary>
    public interface IRscLicenseHandlingFunction : IDeviceFunction, IDisposable
    {
        /// <summary>
        /// Gets container infos.
        /// </summary>
        /// <param name="ct">Cancellation token</param>
        /// <returns>Task returning all license container informations</returns>
        Task<LicenseContainerInfo[]> GetContainerInformationAsync(CancellationToken ct);

        /// <summary>
        /// Gets all product items to a container.
        /// </summary>
        /// <param name="containerId">Container id</param>
        /// <param name="firmCode">Firm code</param>
        /// <param name="ct">Cancellation token</param>
        /// <returns>Task returning license product item</returns>
        Task<LicenseProductItem[]> GetProductItemsAsync(string containerId, int firmCode, CancellationToken ct);

        /// <summary>
        /// Gets the context file from container
        /// </summary>
        /// <param name="containerId">The container id</param>
        /// <param name="firmCode">The firm code</param>
        /// <param name="ct">Cancellation token</param>
        /// <returns>Task returning the context file</returns>
        Task<string> GetContextFileAsync(string containerId, int firmCode, CancellationToken ct);

        /// <summary>
        /// Update license in container
        /// </summary>
        /// <param name="file">Path containing license update</param>
        /// <param name="ct">Cancellation token</param>
        /// <returns>Task</returns>
        Task UpdateLicenseAsync(string file, CancellationToken ct);

        /// <summary>
        /// Is engineering survey calculator connected
        /// </summary>
        /// <param name="ct">Cancellation token</param>
        /// <returns>Connected</returns>
        Task<bool> IsConnectedAsync(CancellationToken ct);

        /// <summary>
        /// Connect to engineering survey calculator service
        /// </summary>
        /// <param name="username">User name</param>
        /// <param name="password">Password</param>
        /// <param name="ct">Cancellation token</param>
        /// <returns>Task</returns>
        Task ConnectAsync(string username, string password, CancellationToken ct);

        /// <summary>
        /// Diconnect from engineering survey calculator.
        /// </summary>
        /// <param name="ct">Cancellation token</param>
        /// <returns>Task</returns>
        Task DisconnectAsync(CancellationToken ct);
    }

    /// <summary>
    /// License container information.
    /// </summary>
    [Serializable]
    public struct LicenseContainerInfo
    {
        /// <summary>
        /// Firm code.
        /// </summary>
        public int FirmCode;

        /// <summary>
        /// Name of container.
        /// </summary>
        public string Name;

        /// <summary>
        /// Container id.
        /// </summary>
        public string ContainerId;

        /// <summary>
        /// cmactid.
        /// </summary>
        public string CmActId;
    }

    /// <summary>
    /// License product item.
    /// </summary>
    [Serializable]
    public struct LicenseProductItem
    {
        /// <summary>
        /// Product code.
        /// </summary>
        public int ProductCode;

        /// <summary>
        /// Text.
        /// </summary>
        public string Text;

        /// <summary>
        /// Product item reference.
        /// </summary>
        public int ProductItemReference;

        /// <summary>
        /// Features.
        /// </summary>
        public int FeatureMap;

        /// <summary>
        /// Activation time.
        /// </summary>
        public DateTime ActivationTime;

        /// <summary>
        /// Expiration time.
        /// </summary>
        public DateTime ExpirationTime;

        /// <summary>
        /// Unit counter.
        /// </summary>
        public int UnitCounter;

        /// <summary>
        /// Usage period.
        /// </summary>
        public int UsagePeriod;

        /// <summary>
        /// License quantity.
        /// </summary>
        public int LicenseQuantity;

        /// <summary>
        /// Maintenance Period Start
        /// </summary>
        public DateTime MaintenancePeriodStart;

        /// <summary>
        /// Maintenance Period End
        /// </summary>
        public DateTime MaintenancePeriodEnd;

        /// <summary>
        /// License status
        /// </summary>
        public bool LicenseStatus;
    }
}
