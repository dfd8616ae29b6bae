/*
 * Binds a device function to one scanned device and an editor service provider. Its concurrency
 * overrides count each running function twice, once under the function name and once under a key
 * derived from the device's MAC, so activity can be tracked per function and per device. Scanning
 * reads the global Scan counter.
 */
using System.Linq;
using Zallevia.EditorSDK;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    public abstract class ScannedDeviceFunction : CommonDeviceFunction
    {
        protected ScannedDevice ScannedDevice { get; }

        protected IEditorServiceProvider ServiceProvider;

        protected bool Scanning => ServiceBase.GlobalConcurrencies["Scan"] != 0;

        protected ScannedDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider,
            string name = "UnknownDeviceFunction") : base(name)
        {
            ScannedDevice = scannedDevice;
            ServiceProvider = serviceProvider;
        }

        protected override void StartConcurrency()
        {
            ServiceBase.GlobalConcurrencies.Increment(Name);
            ServiceBase.GlobalConcurrencies.Increment(GetMACConcurrencyName());
            ServiceBase.GlobalConcurrencies.RaiseChangedAsync();
        }

        protected override void StopConcurrency()
        {
            ServiceBase.GlobalConcurrencies.Decrement(Name);
            ServiceBase.GlobalConcurrencies.Decrement(GetMACConcurrencyName());
            ServiceBase.GlobalConcurrencies.RaiseChangedAsync();
        }

        /// <summary>
        /// Takes the MAC parameter of the first connection string. With no connection strings, no
        /// parameters or no MAC entry it returns null; on an exception it logs a warning and
        /// returns "error". A found MAC value M becomes "M " plus the override, for example "M
        /// Scan", or "M " with a trailing space when no override is given.
        /// </summary>
        protected string GetMACConcurrencyName(string nameOverride = null)
        {
            string result = "error";
            try
            {
                result = ScannedDevice.ConnectionStrings.Length == 0
                    ? null
                    : ScannedDevice.ConnectionStrings[0].Parameters?.FirstOrDefault(k => k.Key == "MAC").Value;
                if (!string.IsNullOrWhiteSpace(result))
                {
                    result = result + " " + nameOverride;
                }
            }
            catch (System.Exception ex)
            {
                if(Logger.IsWarnEnabled)
                    Logger.Warn("Concurrency evaluation failed:", ex);
            }

            return result;
        }
    }
}
