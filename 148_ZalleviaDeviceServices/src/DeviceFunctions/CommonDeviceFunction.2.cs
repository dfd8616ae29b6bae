/*
 * Base for device functions: it stores the function's name with an empty description and shares
 * one logger across all subclasses. StartConcurrency and StopConcurrency raise and lower a global
 * counter keyed by that name and announce the change, so the two calls must be paired.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using log4net;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    public abstract partial class CommonDeviceFunction : IDeviceFunction
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(CommonDeviceFunction));

        protected CommonDeviceFunction(string name)
        {
            Name = name;
            Description = "";
        }

        protected virtual void StartConcurrency()
        {
            Zallevia.Scan.ServiceBase.GlobalConcurrencies.Increment(Name);
            Zallevia.Scan.ServiceBase.GlobalConcurrencies.RaiseChangedAsync();
        }

        protected virtual void StopConcurrency()
        {
            Zallevia.Scan.ServiceBase.GlobalConcurrencies.Decrement(Name);
            Zallevia.Scan.ServiceBase.GlobalConcurrencies.RaiseChangedAsync();
        }
    }
}
