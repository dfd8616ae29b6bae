/*
 * Simulates an app install by reading the given stream in 1 KB chunks on a worker task and
 * reporting percent progress, with the StreamDelay, ExceptionThrownAt and ExceptionSuffix headers
 * adding a pause per chunk and a forced failure. The shared concurrency counters gate it:
 * CanExecute is false while any scan is counted or while this function is counted for the same
 * device MAC.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.FunctionTool.DeviceServices.Properties;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    public class MockAppInstallFunction : MockBaseFunction, IAppInstall
    {
        public const string FunctionName = "Install App";

        public MockAppInstallFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
            : base(function, scannedDevice)
        {
            // The base constructor only subscribes to later counter changes, so the initial
            // CanExecute is computed here.
            OnGlobalConcurrenciesChanged();
        }

        public Task InstallAppAsync(Stream app, IProgress<int> progress)
        {
            // A refusal throws synchronously on the caller, before any task exists, and the scan
            // message wins when both conditions hold.
            if (!CanExecute)
            {
                var MACConcurrencyName = GetMACConcurrencyName();
                if (GlobalConcurrencies["Scan"] != 0)
                {
                    throw new Exception("App install not allowed during scan!");
                }

                throw new Exception(
                    @"App install not allowed during already running transfer to the same device!");
            }

            var total = app.Length;
            var buffer = new byte[1024];
            var delayString = Headers?.FirstOrDefault(pair => pair.Key == "StreamDelay").Value;
            var exceptionThrownAtString = Headers?.FirstOrDefault(pair => pair.Key == "ExceptionThrownAt").Value;
            var exceptionSuffixString = Headers?.FirstOrDefault(pair => pair.Key == "ExceptionSuffix").Value;
            var delay = 0;
            var exceptionThrownAt = -1;
            // A header that fails to convert is ignored and leaves its setting at the default: no
            // delay, and -1 meaning no simulated exception.
            try
            {
                if (!string.IsNullOrWhiteSpace(delayString))
                {
                    delay = Convert.ToInt32(delayString);
                }

                if (!string.IsNullOrWhiteSpace(exceptionThrownAtString))
                {
                    exceptionThrownAt = Convert.ToInt32(exceptionThrownAtString);
                }
            }
            catch (Exception)
            {
            }

            return Task.Run(() =>
            {
                try
                {
                    StartConcurrency();
                    while (app.Read(buffer, 0, buffer.Length) > 0)
                    {
                        // Percent of the stream consumed so far, e.g. 25, 50, 75 and 100 for a
                        // 4096-byte stream; an empty stream never enters the loop, so no division
                        // happens.
                        var percentage = (int)(100.0 * app.Position / total);
                        progress.Report(percentage);
                        // With ExceptionThrownAt 50 and that 4096-byte stream, the exception is
                        // thrown right after 50 is reported.
                        if (exceptionThrownAt >= 0 && percentage >= exceptionThrownAt)
                        {
                            throw new Exception("Simulated firmware exception" + (string.IsNullOrWhiteSpace(exceptionSuffixString) ? "!" : ": ") + exceptionSuffixString);
                        }

                        if (delay > 0)
                        {
                            Thread.Sleep(delay);
                        }
                    }

                    app.Close();
                }
                finally
                {
                    StopConcurrency();
                }
            });
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            var MACConcurrencyName = GetMACConcurrencyName();
            // Recomputed on every counter change; a null or blank MAC name skips the per-device
            // condition.
            CanExecute = GlobalConcurrencies["Scan"] == 0 && // No scan is active (also not of other devices!)
                         (string.IsNullOrWhiteSpace(MACConcurrencyName) ||  // No MAC could be determined but is needed! Should not happen...
                          GlobalConcurrencies[MACConcurrencyName] == 0);  // No increment of the MACConcurrencyName is currently active
        }

        /// <summary>
        /// Ignores the stream and reports 0 through 100 at 20 ms intervals, about two seconds, then
        /// always returns Ok.
        /// </summary>
        public async Task<AppCheckResult> CheckAppAsync(Stream app, IProgress<int> progress)
        {
            for (int i = 0; i <= 100; i++)
            {
                progress.Report(i);
                await Task.Delay(20);
            }
            return AppCheckResult.Ok;
        }

        public string[] GetFileExtensions() => new[] { "app" };
    }
}
