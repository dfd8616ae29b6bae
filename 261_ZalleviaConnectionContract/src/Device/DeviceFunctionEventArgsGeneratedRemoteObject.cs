/*
 * Exposes a local DeviceFunctionEventArgs as a System.AddIn ContractBase so it can be handed
 * across the pipeline. DeviceFunctionEventArgsGeneratedAdapter wraps it on the other side.
 * Function crosses in the opposite direction to that adapter: reads produce remote objects and
 * writes unwrap adapters. When the last lifetime token is revoked, OnFinalRevoke detaches the
 * object from its remoting lease.
 */
#pragma warning disable CS1591

using System.Windows;
using System.Linq;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.Device
{
    public class DeviceFunctionEventArgsGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private DeviceFunctionEventArgs _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public DeviceFunctionEventArgsGeneratedRemoteObject(DeviceFunctionEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public object Function
        {
            // Every read wraps the base object's current Function anew, so identity is not
            // preserved between reads.
            get => Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Function, _serviceLibrary);
            // A null value skips the creator and clears Function on the base object.
            set => _baseObject.Function = value == null ? null : (Zallevia.Connection.Contract.Device.IDeviceFunction)Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedAdapter(value, _serviceLibrary);
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Runs once the last lifetime token is revoked. It first unregisters this object as a
        /// sponsor of its own lease, ignoring any failure. It then ends the lease as described
        /// below. If there is no lease, only the base behaviour runs.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if(lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            // Looks up a non-public instance method named Cancel on the lease's runtime type and
            // calls it with no arguments. If no such method exists, nothing more happens.
            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }
        
    }
}
