/*
 * Reads the license containers of one device, their product items and license context, and writes
 * license updates to it. None of these methods connects by itself: each needs a connection opened
 * earlier through the inherited ConnectAsync and fails with the not-connected message otherwise.
 * Values from the device are copied into the contract types, with numeric codes and counters
 * turned into int. Other failures are logged and rethrown as a plain Exception whose message wraps
 * the original one. GetContainerInformationAsync also wraps the not-connected error that way.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.PLCnext.Rsc;
using LicenseContainerInfo = Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseContainerInfo;

namespace Zallevia.FunctionTool.DeviceServices.Rsc
{
    /// <summary>
    /// Implements license handling of <see cref="IRscLicenseHandlingFunction"/> based on RSC.
    /// </summary>
    public class RscLicenseHandlingFunction : RscFunctionBase, IRscLicenseHandlingFunction
    {
        /// <summary>
        /// Logger under this class's own name, separate from the base class logger.
        /// </summary>
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("RscLicenseHandlingFunction");

        /// <summary>
        /// Initializes a new instance of the <see cref="RscLicenseHandlingFunction"/> class.
        /// </summary>
        /// <param name="connectionManager">The RSC connection manager instance.</param>
        /// <param name="device">Device instance.</param>
        public RscLicenseHandlingFunction(IConnectionManager connectionManager, IDevice device) : base(connectionManager, device)
        {
        }

        /// <inheritdoc />
        public async Task<LicenseContainerInfo[]> GetContainerInformationAsync(CancellationToken ct)
        {
            try
            {
                if (!await IsConnectedAsync(ct))
                {
                    // In this method the not-connected error is caught by the general handler
                    // below and rewrapped, while the other methods let InvalidOperationException
                    // pass unchanged.
                    throw new InvalidOperationException(Resources.DeviceServices_Rsc_NotConnected);
                }

                var containers = await Connection.ReadContainersAsync(ct);
                // An empty container list returns an empty array without building a list.
                if (containers.Length == 0)
                {
                    return Array.Empty<LicenseContainerInfo>();
                }

                var containerInformationList = new System.Collections.Generic.List<LicenseContainerInfo>();

                foreach (var container in containers)
                {
                    // Copies each container; Convert.ToInt32 throws when FirmCode does not fit in
                    // an int, and the catch reports that as a licensing error.
                    containerInformationList.Add(new LicenseContainerInfo()
                    {
                        ContainerId = container.ContainerId,
                        CmActId = container.CmActId,
                        FirmCode = Convert.ToInt32(container.FirmCode),
                        Name = container.Name
                    });
                }

                return containerInformationList.ToArray();
            }
            catch (Exception e)
            {
                var message = string.Format(Resources.DeviceServices_Rsc_ErrorWhenAccessingLicensingInformation, e.Message);
                Logger.Error($"{message}\nException: {e}");
                throw new Exception(message);
            }
        }

        /// <inheritdoc />
        public async Task<LicenseProductItem[]> GetProductItemsAsync(string containerId, int firmCode, CancellationToken ct)
        {
            try
            {
                if (!await IsConnectedAsync(ct))
                {
                    throw new InvalidOperationException(Resources.DeviceServices_Rsc_NotConnected);
                }

                // In the default unchecked context a negative firm code wraps when cast to uint,
                // e.g. -1 becomes 4294967295.
                var productItems = await Connection.ReadProductItemsAsync(containerId, (uint)firmCode, ct);

                // Null and empty results both give an empty array.
                if (productItems == null || productItems.Length == 0)
                {
                    return Array.Empty<LicenseProductItem>();
                }

                // Codes, counters and periods are cast to int, while texts, references, timestamps
                // and status are copied as they are.
                return productItems.Select(i => new LicenseProductItem
                    {
                        ProductCode = (int)i.ProductCode,
                        Text = i.Text,
                        ProductItemReference = i.ProductItemReference,
                        FeatureMap = (int)i.FeatureMap,
                        ActivationTime = i.ActivationTime,
                        ExpirationTime = i.ExpirationTime,
                        UnitCounter = (int)i.UnitCounter,
                        UsagePeriod = (int)i.UsagePeriod,
                        LicenseQuantity = (int)i.LicenseQuantity,
                        MaintenancePeriodStart = i.MaintenancePeriodStart,
                        MaintenancePeriodEnd = i.MaintenancePeriodEnd,
                        LicenseStatus = i.LicenseStatus
                    })
                    .ToArray();
            }
            catch (InvalidOperationException)
            {
                // Lets the not-connected error through unchanged and without logging.
                throw;
            }
            catch (Exception e)
            {
                var message = string.Format(Resources.DeviceServices_Rsc_ErrorWhenAccessingLicensingInformation, e.Message);
                Logger.Error($"{message}\nException: {e}");
                throw new Exception(message);
            }
        }

        /// <inheritdoc />
        public async Task<string> GetContextFileAsync(string containerId, int firmCode, CancellationToken ct)
        {
            try
            {
                if (!await IsConnectedAsync(ct))
                {
                    throw new InvalidOperationException(Resources.DeviceServices_Rsc_NotConnected);
                }

                // Returns the license context string exactly as the connection reads it.
                return await Connection.ReadLicenseAsync(containerId, (uint)firmCode, ct);
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            catch (Exception e)
            {
                var message = string.Format(Resources.DeviceServices_Rsc_ErrorWhenAccessingLicensingInformation, e.Message);
                Logger.Error($"{message}\nException: {e}");
                throw new Exception(message);
            }
        }

        /// <inheritdoc />
        public async Task UpdateLicenseAsync(string file, CancellationToken ct)
        {
            try
            {
                if (!await IsConnectedAsync(ct))
                {
                    throw new InvalidOperationException(Resources.DeviceServices_Rsc_NotConnected);
                }

                // Passes the file argument to the connection unchanged.
                await Connection.WriteLicenseAsync(file, ct);
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            catch (Exception e)
            {
                var message = string.Format(Resources.DeviceServices_Rsc_ErrorWhenAccessingLicensingInformation, e.Message);
                Logger.Error($"{message}\nException: {e}");
                throw new Exception(message);
            }
        }
    }
}
