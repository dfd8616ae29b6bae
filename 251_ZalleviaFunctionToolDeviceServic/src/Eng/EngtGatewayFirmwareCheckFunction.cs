/*
 * Creates firmware check channels for an ENGT gateway. The first channel creation scans the root
 * device through the sub-scan function and caches it for later calls. Each channel gets that root
 * device and a delegate that opens a channel on the default check function when asked. A
 * per-instance synchronized runner serializes channel creation, so concurrent callers scan the
 * root device only once.
 */
namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract.Log;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;
    using Zallevia.ToolSuite.SDK.Threading;

    public class EngtGatewayFirmwareCheckFunction : EngtFunction, IFirmwareCheckFunction
    {
        /// <summary>
        /// Cached after the first successful scan. It stays null if the scan throws, so a later
        /// call scans again.
        /// </summary>
        private EngtDeviceWrapper _rootDevice;
        private readonly EngpEngtSubScanFunction _subScanFunction;
        private readonly IFirmwareCheckFunction _defaultCheckFunction;
        private readonly SynchronizedTaskRunner _createChannelRunner;

        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("EngtGatewayFirmwareCheckFunction");

        public EngtGatewayFirmwareCheckFunction(
            IDevice engtGateway,
            EngpEngtSubScanFunction subScanFunction,
            Engp.Engt.LibEngpEngt libEngpEngt,
            IFirmwareCheckFunction defaultCheckFunction)
            : base(engtGateway, libEngpEngt)
        {
            this._subScanFunction = subScanFunction;
            this._defaultCheckFunction = defaultCheckFunction;
            this._createChannelRunner = new SynchronizedTaskRunner(null, null, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
        }

        public async Task<IFirmwareCheckChannel> CreateChannelAsync(FirmwareCheckMode mode, bool cancelRunningChecks, CancellationToken ct)
        {
            return await this._createChannelRunner.Run(async () =>
            {
                try
                {
                    if (this._rootDevice == null)
                    {
                        this._rootDevice = await this._subScanFunction.ScanRootDeviceAsync(ct);
                    }

                    // The delegate is not invoked here; it captures the mode, cancel flag and
                    // token of this call.
                    return new EngtFirmwareCheckChannel(this._rootDevice, () => this._defaultCheckFunction.CreateChannelAsync(mode, cancelRunningChecks, ct));
                }
                catch (Exception ex)
                {
                    // Logs the failure and rethrows it unchanged to the caller.
                    Logger.Error("Firmware check channel could not be created.", ex);
                    throw;
                }
            }, ct);
        }

        public bool CanCheckFirmware(FirmwareCheckMode mode)
        {
            // Mode Offline is always supported; any other mode depends on the default check function,
            // and is false when there is none.
            return mode == FirmwareCheckMode.Offline || (this._defaultCheckFunction != null && this._defaultCheckFunction.CanCheckFirmware(mode));
        }
    }
}
