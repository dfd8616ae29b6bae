/*
 * Reads the licenses stored on the device, one license container at a time, and turns each product
 * item into a LicenseItems row for the shared list. A connection check is made before each
 * container is read. If the device drops partway through, the remaining containers give no rows
 * instead of failing. Each row gets a single ticket entry built from the device data, with the
 * product code as its item id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Utilities;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    /// <summary>
    /// Displays the available Licenses on a Device
    /// If there is more than one LicenseContainer (called firm instances) it is required to query for all containers
    /// </summary>
    public class SidebarRscDeviceLicenseListViewModel : SidebarRscLicenseListViewModelBase
    {
        public SidebarRscDeviceLicenseListViewModel(ILicenseServiceWrapper licenseServiceWrapper, IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, IDialogService dialogService, IDevice device)
            : base(Resources.Suite_DeviceServicesView_Device_Licenses, licenseServiceWrapper, functionHost, previousFunctionViewModel, dialogService, device, false)
        {
        }

        protected override async Task LoadLicensesAsync(List<LicenseContainerInfo> containerInfos, List<LicenseItems> items, CancellationToken token)
        {
            foreach (var licenseContainerInfoItem in containerInfos)
            {
                var licensesFromDevice = await GetLicensesFromDevice(licenseContainerInfoItem, token);

                // Every row holds one ticket under the key "unknown", with a write action mask and
                // the activation time reported by the device.
                var licenseItems = licensesFromDevice.Select(i => new LicenseItems
                {
                    ContainerId = licenseContainerInfoItem.ContainerId,
                    ItemId = i.ProductCode.ToString(),
                    Name = i.Text,
                    ContainerName = licenseContainerInfoItem.Name,
                    CmactId = licenseContainerInfoItem.CmActId,
                    FirmCode = licenseContainerInfoItem.FirmCode,
                    Tickets = new Dictionary<string, List<TicketLicenseEntry>>
                    {
                        ["unknown"] = new List<TicketLicenseEntry>
                        {
                            new TicketLicenseEntry
                            {
                                LicenseId = -1,
                                ActionMask = ActionMask.Write,
                                ActivationTime = i.ActivationTime
                            }
                        }
                    }
                });
                // Select is lazy, so AddRange is what runs the mapping. Each container's rows are
                // added before the next container is awaited, which keeps the items in container
                // order.
                items.AddRange(licenseItems);
            }
        }

        private async Task<IEnumerable<LicenseProductItem>> GetLicensesFromDevice(LicenseContainerInfo licenseContainerInfoItem, CancellationToken ct)
        {
            // A disconnected device yields an empty sequence rather than an exception, so this
            // container simply adds no rows.
            if (!await IsConnectedAsync(ct))
            {
                return Enumerable.Empty<LicenseProductItem>();
            }

            var productItemsAsync = await RscLicenseHandlingFunction.GetProductItemsAsync(licenseContainerInfoItem.ContainerId, licenseContainerInfoItem.FirmCode, ct);

            // A null result is treated as empty, so the Select in LoadLicensesAsync never
            // enumerates null.
            return  productItemsAsync ?? Enumerable.Empty<LicenseProductItem>();
        }
    }
}
