/*
 * A scan-tree row for a CODESYS master device that, when expanded, scans for the devices below its
 * address and shows them as child rows. Collapsing cancels any running scan and empties the
 * children, so each expand starts a fresh scan. The token source created in OnExpanded is shared
 * with OnCollapsed through _scanTokenSource. ScanSubDevicesAsync first shows a waiting row, runs
 * CodesysScanManager.ScanAsync, and then replaces that row with either an error or warning, or
 * with one row per scanned device.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Remoting;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    /// <summary>
    /// Class manages an additional scan for programs running in Run Codesys devices. 
    /// </summary>
    public class ListItemCodesysMasterViewModel : ListItemDeviceViewModel
    {
        /// <summary>
        /// Holds the source of the latest scan. It is set on expand and cancelled and then nulled
        /// on collapse.
        /// </summary>
        private CancellationTokenSource _scanTokenSource;
        /// <summary>
        /// Filled lazily by the CodesysManager property.
        /// </summary>
        private ICodesysManager _codesysManager;
        private readonly int _codesysDeviceType;
        private readonly SystemInstancesBase _systemInstances;

        /// <summary>
        /// Initializes a new instance of the <see cref="ListItemCodesysMasterViewModel"/> class.
        /// </summary>
        /// <param name="device">Device (card) information.</param>
        /// <param name="codesysDeviceType">Codesys device type choice - 0 = CODESYS+ (PC/Run Codesys), 1 = CODESYS V2.3</param>
        /// <param name="systemInstances">System instances class.</param>
        public ListItemCodesysMasterViewModel(Device device, int codesysDeviceType, SystemInstancesBase systemInstances) : base(systemInstances, device)
        {
            _systemInstances = systemInstances;
            _codesysDeviceType = codesysDeviceType;
            // Set at construction so the row can be expanded before it has any children, since
            // children only come from the scan started on expand.
            IsExpandable = true;
        }

        /// <inheritdoc />
        protected override void OnExpanded()
        {
            // The local copy lets the continuation dispose this scan's source even after collapse
            // has nulled the field. The continuation runs whether the scan completes, faults or is
            // cancelled.
            var cts = _scanTokenSource = new CancellationTokenSource();
            // cts are disposed after the scan is finished or cancelled, so we wait.
            ScanSubDevicesAsync(cts).ContinueWith(t => cts.Dispose());
        }

        /// <inheritdoc />
        protected override void OnCollapsed()
        {
            try
            {
                // Cancel can run after the continuation has already disposed the source, which is
                // why ObjectDisposedException is caught.
                _scanTokenSource?.Cancel();
            }
            catch (ObjectDisposedException)
            {
                // Object might be disposed, but it is not initialized in the next step anyway.
            }

            _scanTokenSource = null;
            // THIS IS IMPORTANT: deactivate all items below - otherwise the tree could be filled forever !!!!!!!!!
            foreach (var item in InnerItems.GetAllItems())
            {
                item.IsSelected = false;
            }

            InnerItems.Clear();
        }

        /// <summary>
        /// Gets the CodesysManager.
        /// </summary>
        public ICodesysManager CodesysManager
        {
            get
            {
                // Resolved from the nearest ScanTreeViewModel ancestor on first read. A null
                // result is not cached, so later reads try again.
                return _codesysManager ?? (_codesysManager = GetFirstParent<ScanTreeViewModel>()?.CodesysManager);
            }
        }

        private async Task ScanSubDevicesAsync(CancellationTokenSource tokenSource)
        {
            IScanResult res = null;

            // When GenericCodesys is null, only an error row is added and no scan runs.
            if (_systemInstances.CodesysScanManager.GenericCodesys == null)
            {
                InnerItems.Add(new ListItemMessageViewModel
                {
                    StatusIcon = _errImage,
                    Message = Resources.Suite_DeviceServicesView_NoScanCodesysNotInstalled
                });

                return;
            }

            var messageItem = new ListItemMessageViewModel { Message = Resources.Suite_DeviceServicesView_Waiting };
            InnerItems.Add(messageItem);
            messageItem.Waiting = true;

            // With no Parent, the waiting row stays and no scan runs.
            if (Parent == null)
            {
                return;
            }

            try
            {
                // The progress callback overwrites the waiting row's text with each status string
                // the scan reports.
                res = await _systemInstances.CodesysScanManager.ScanAsync(
                    Address.ToString(),
                    _codesysDeviceType,
                    0,
                    tokenSource,
                    (sender, s) => { messageItem.Message = s; },
                    DeviceType);

                // A cancelled scan adds nothing, because collapse has already cleared the
                // children.
                if (tokenSource.IsCancellationRequested)
                {
                    return;
                }
            }
            catch (Exception e)
            {
                messageItem.Waiting = false;
                messageItem.StatusIcon = _errImage;
                messageItem.FontWeight = FontWeights.Bold;
                // res stays null here, so the check below returns and leaves this error row
                // visible.
                messageItem.Message = ReplaceLineFeed(e.GetMessage(), " ");
            }

            if (res == null)
            {
                return;
            }

            // ERR_SCAN_NO_DEVICES is not treated as a failure. It falls through to the
            // empty-result warning.
            if (res.ErrorCode != 0 && res.ErrorCode != Zallevia.CoDeSys.Contract.Runtime.CmpError.ERR_SCAN_NO_DEVICES)
            {
                messageItem.Waiting = false;
                messageItem.StatusIcon = _errImage;
                messageItem.FontWeight = FontWeights.Bold;
                messageItem.Message = ReplaceLineFeed(res.ErrorMessage, " ");
                return;
            }

            if (!res.ScannedDevices.Any())
            {
                messageItem.Waiting = false;
                messageItem.StatusIcon = _warnImage;
                messageItem.Message = Resources.Suite_DeviceServicesView_NoDevicesFound;
                return;
            }

            // remove the "waiting messageItem"
            InnerItems.Clear();

            foreach (var scannedDevice in res.ScannedDevices)
            {
                // A device without DevDesc becomes a plain warning row reading "name - type". Any
                // other device becomes a slave row parented by this master's Device.Name, and that
                // row builds its own nested sub-device rows.
                if (scannedDevice.DevDesc == null)
                {    // no slave device
                    InnerItems.Add(new ListItemMessageViewModel
                    {
                        StatusIcon = _warnImage,
                        Message = scannedDevice.DeviceName + " - " + scannedDevice.DeviceTypeName
                    });
                }
                else
                {
                    InnerItems.Add(new ListItemCoDeSysSlaveViewModel(scannedDevice, Device.Name));
                }
            }
        }
    }
}
