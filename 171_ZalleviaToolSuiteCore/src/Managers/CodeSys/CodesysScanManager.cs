/*
 * Runs device scans for suite tools on the CODESYS manager's task runner. A scan goes through the
 * CODESYS tool's generic service or, while a scan mockup setting is active, uses mock devices read
 * as JSON. The generic service is resolved lazily from the CODESYS tool monitor and cached once
 * found. During a scan, an optional action report handler is attached to the service's
 * ActionReported event and detached in a finally block. A telemetry event records the device count
 * when a master device type is given, and cancellation yields a null result instead of an
 * exception.
 */
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.Common.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Mock;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK.Threading;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    /// <summary>
    /// Manages the CODESYS scanning request by Suite tools.
    /// </summary>
    public class CodesysScanManager : ICodesysScanManager
    {
        private readonly SystemInstancesBase _systemInstancesBase;
        private IGenericCoDeSys _genericCodesys = null;

        public CodesysScanManager(SystemInstancesBase systemInstancesBase)
        {
            _systemInstancesBase = systemInstancesBase;
        }

        public IGenericCoDeSys GenericCodesys
        {
            get
            {
                // Resolution is retried on each access while it has produced no service; without a
                // CODESYS tool monitor the result stays null.
                if (_genericCodesys == null)
                    InitGenericCodesys();
                return _genericCodesys;
            }
        }

        private void InitGenericCodesys()
        {
            IToolMonitor toolMonitor =
                _systemInstancesBase.ToolManager.FunctionToolMonitors.FirstOrDefault(monitor =>
                    monitor.Token.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.CodeSys);

            // ResultEx gives the service request's result directly, since a property getter cannot
            // await.
            _genericCodesys = toolMonitor?.Instance.GetServiceAsync<IGenericCoDeSys>().ResultEx();
        }

        /// <summary>
        /// Requests a scan
        /// </summary>
        /// <param name="address">device address</param>
        /// <param name="rootDeviceType">device root type e.g. CMMT-ST related to Dynamic Fieldbus Node Registration</param>
        /// <param name="modulInstance">module instance e.g. CMMT-ST related to Dynamic Fieldbus Node Registration</param>
        /// <param name="tokenSource">Used to cancel the scan task</param>
        /// <returns>The scan request result</returns>
        public async Task<IScanResult> ScanAsync(string address, int rootDeviceType, uint modulInstance, CancellationTokenSource tokenSource,
            System.EventHandler<string> actionReportHandler = null, string masterDeviceType = null)
        {
            try
            {
                return await _systemInstancesBase.CodesysManager.TaskRunner.Run(async () =>
                {
                    if (actionReportHandler != null)
                        EventHelper.AddHandler(GenericCodesys.ActionReported, actionReportHandler);
                    try
                    {
                        // The mock check comes first, so a mock scan runs even when cancellation
                        // was already requested. Otherwise a cancelled token returns null without
                        // calling CODESYS.
                        IScanResult scanResult = UseMock() ? LoadSubdevices(address, rootDeviceType, modulInstance) :
                            tokenSource.IsCancellationRequested ? null : await GenericCodesys.GetInstance<IScanManager2>().ScanAsync(address, rootDeviceType, modulInstance, tokenSource);
                        if (scanResult != null && !string.IsNullOrEmpty(masterDeviceType))
                            TrackSubScanEvent(masterDeviceType, scanResult.ScannedDevices.Count());
                        return scanResult;
                    }
                    catch (TaskCanceledException)
                    {
                        // Cancellation raised by the scan itself ends in a null result, and the
                        // finally block still removes the handler.
                        return null;
                    }
                    finally
                    {
                        if (actionReportHandler != null)
                            EventHelper.RemoveHandler(GenericCodesys.ActionReported, actionReportHandler);
                    }
                }, tokenSource.Token);
            }
            catch (TaskCanceledException)
            {
                // Catches a TaskCanceledException thrown by the task runner call itself, outside
                // the inner handler.
                return null;
            }
        }

        private void TrackSubScanEvent(string masterDeviceType, int devicesAmount)
        {
            // The event name joins the two telemetry name parts; the master device type goes in as
            // a property and the scanned device count as a metric.
            _systemInstancesBase.TelemetryManager.TrackEvent(TelemetryNames.SubScan + TelemetryNames.SubScanCodesys,
                new Dictionary<string, string>
                {
                    {"MasterDeviceType", masterDeviceType}
                }, new Dictionary<string, double>
                {
                    {"Amount", devicesAmount }
                });
        }

        private bool UseMock()
        {
            var mockup = _systemInstancesBase.SettingsManager.ScanMockup;
            // A leading # keeps the mockup text in the settings but disables it, and blank text
            // disables it too.
            return !string.IsNullOrWhiteSpace(mockup) && !mockup.StartsWith("#");
        }

        private IScanResult LoadSubdevices(string address, int rootDeviceType, uint modulInstance)
        {
            // The setting holds a JSON array of mock devices, and the first one whose first
            // connection string value equals the address is used. First throws
            // InvalidOperationException when no device matches.
            var mockDevice = JsonConvert.DeserializeObject<MockDevice[]>(
                _systemInstancesBase.SettingsManager.ScanMockup,
                new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto })
                .First(m => m.ConnectionStrings?.FirstOrDefault()?.Value?.Equals(address) == true);

            return ScanResults.CreateInstance(mockDevice, rootDeviceType, modulInstance);
        }
    }
}
