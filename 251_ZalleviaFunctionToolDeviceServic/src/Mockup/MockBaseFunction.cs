/*
 * Shared base for the mock device functions: it copies the name, CanExecute and headers from the
 * described function and ties execution state to the global concurrency counters. StartConcurrency
 * and StopConcurrency change the counter for the function name and for a per-device MAC key, and
 * every counter change calls OnGlobalConcurrenciesChanged, where derived classes recompute
 * CanExecute.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Smi;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    public class MockBaseFunction : global::Zallevia.DeviceServices.ServiceBase, IDeviceFunction
    {
        private bool _canExecute;

        protected MockBaseFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
        {
            ScannedDevice = scannedDevice;
            Name = function.Name;
            CanExecute = function.CanExecute;
            // ToArray copies the headers, so later changes to the source sequence do not reach
            // this function.
            Headers = function.Headers.ToArray();

            GlobalConcurrencies.Changed += (s, e) =>
            {
                OnGlobalConcurrenciesChanged();
            };
        }

        public string Name { get; }

        protected MockScannedDevice ScannedDevice { get; }

        public KeyValuePair<string, string>[] Headers { get; set; }

        public bool CanExecute
        {
            get => _canExecute;
            // CanExecuteChanged fires only when the value actually changes, so recomputing on
            // every counter change does not flood listeners.
            set
            {
                if (value == _canExecute)
                {
                    return;
                }

                _canExecute = value;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CanExecuteChanged;

        protected void StartConcurrency()
        {
            GlobalConcurrencies.Increment(Name);
            GlobalConcurrencies.Increment(GetMACConcurrencyName());
            GlobalConcurrencies.RaiseChangedAsync();
        }

        protected void StopConcurrency()
        {
            GlobalConcurrencies.Decrement(Name);
            GlobalConcurrencies.Decrement(GetMACConcurrencyName());
            GlobalConcurrencies.RaiseChangedAsync();
        }

        /// <summary>
        /// Builds the per-device key as MAC plus function name, e.g. "00-11 Install App"; it
        /// returns "error" if an exception is thrown before the MAC lookup assigns a value.
        /// </summary>
        protected string GetMACConcurrencyName()
        {
            var MACConcurrencyName = "error";
            try
            {
                if (ScannedDevice.ConnectionStrings.Length == 0)
                {
                    return null;
                }

                // An empty connection string list returns null above; a
                // missing MAC returns null.
                MACConcurrencyName = ScannedDevice.ConnectionStrings[0].Parameters.Safe().FirstOrDefault(k => k.Key == "MAC").Value;
                if (!string.IsNullOrWhiteSpace(MACConcurrencyName))
                {
                    MACConcurrencyName = MACConcurrencyName + " " + Name;
                }
            }
            catch { }
            return MACConcurrencyName;
        }

        protected virtual void OnGlobalConcurrenciesChanged()
        {
        }
    }
}
