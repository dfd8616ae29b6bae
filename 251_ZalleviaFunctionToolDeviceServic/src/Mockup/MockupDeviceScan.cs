/*
 * Simulates a device scan. It reads an array of mock device descriptions as JSON from the \Mockup
 * option and hands a MockScannedDevice for each one to the found-handler, 100 ms apart. The global
 * Scan counter stays raised for the whole scan, so mock functions that check it refuse to run.
 */
namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using Zallevia.Connection.Contract.Device;
    using Zallevia.DeviceServices;

    using Newtonsoft.Json;

    /// <inheritdoc />
    public class MockupDeviceScan : ServiceBase
    {
        /// <inheritdoc />
        public async Task ScanDevicesAsync(KeyValuePair<string, string>[] options, Action<IDevice> deviceFoundHandler, CancellationToken cancellationToken)
        {
            try
            {
                try
                {
                    // A \FullScan option set to true resets every global counter before the scan
                    // starts. Any error at this step is swallowed.
                    if (options != null && options.Any(pair => pair.Key.Equals("\\FullScan") && pair.Value.Equals("true")))
                    {
                        GlobalConcurrencies.Clear();
                    }
                }
                catch { }

                // Paired with the decrement in the finally block, and both are followed by
                // RaiseChangedAsync.
                GlobalConcurrencies.Increment("Scan");
                await GlobalConcurrencies.RaiseChangedAsync();
                var devices = JsonConvert.DeserializeObject<MockDevice[]>(options.FirstOrDefault(pair => pair.Key.Equals("\\Mockup")).Value);
                foreach (var device in devices)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    deviceFoundHandler?.Invoke(new MockScannedDevice(device));
                    // Cancelling during this delay throws from the await, while a cancellation
                    // seen at the loop check just ends the loop. Either way, the finally block
                    // releases the Scan count.
                    await Task.Delay(100, cancellationToken);
                }
            }
            finally
            {
                GlobalConcurrencies.Decrement("Scan");
                await GlobalConcurrencies.RaiseChangedAsync();
            }
        }
    }
}
