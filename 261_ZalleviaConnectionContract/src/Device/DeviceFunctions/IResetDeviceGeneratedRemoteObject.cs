// ReSharper disable All

using System.Linq;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Exposes a real IResetDevice across the add-in boundary. Property reads and the reset call go
    /// to _baseObject, and the reset result is pushed into the caller's completion source. Event
    /// subscriptions arrive as event remote objects, and each one is attached to the base event
    /// through its own event adapter.
    /// </summary>
    public class IResetDeviceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDevice _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        /// <summary>
        /// Keyed by the event remote object sent from the other side. Unregister must receive that
        /// same object to find the adapter whose Handler was attached.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<
                Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedRemoteObject,
                Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedAdapter>
            _CanExecuteChangedIResetDeviceDictionary;

        public IResetDeviceGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDevice baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // The dispatcher is read from the service library once, at construction.
            _uiDispatcher = serviceLibrary.DispatcherService;
            _CanExecuteChangedIResetDeviceDictionary = new System.Collections.Generic.Dictionary<
                Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedRemoteObject,
                Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedAdapter>();
        }

        public void ResetDeviceAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource)
        {
            // The lambda is passed without being called, so ExecuteTask controls when
            // _baseObject.ResetDeviceAsync starts and how its outcome reaches completionSource.
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(()=>_baseObject.ResetDeviceAsync(), completionSource, _serviceLibrary);
        }

        public void RegisterCanExecuteChangedIResetDeviceEvent(Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // Trace: a caller's delegate D is wrapped in event remote object R, and here R is
            // wrapped in adapter A, whose Handler is attached to the base event. When the base
            // raises CanExecuteChanged, A.Handler calls R.Invoke(args), and R calls D with the
            // caller-side adapter as sender.
            var adapter = new Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws ArgumentException if the same event remote object is
            // registered twice. The throw happens before a second Handler is attached.
            _CanExecuteChangedIResetDeviceDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.CanExecuteChanged += adapter.Handler;
        }

        public void UnregisterCanExecuteChangedIResetDeviceEvent(Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIResetDeviceEventGeneratedAdapter adapter;
            _CanExecuteChangedIResetDeviceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);

            // An event remote object that was never registered is ignored.
            if (adapter == null)
                return;

            // Detaching requires the same adapter instance whose Handler was attached, which is
            // why the adapter is kept in the dictionary.
            _baseObject.CanExecuteChanged -= adapter.Handler;
            _CanExecuteChangedIResetDeviceDictionary.Remove(eventGeneratedRemoteObject);
        }

        public System.Collections.Generic.KeyValuePair<System.String, System.String>[] Headers
        {
            get
            {
                return _baseObject.Headers;
            }
            set
            {
                // ToArray gives the base object its own array, so later changes to the caller's
                // array do not reach it. A null value is passed on as null.
                _baseObject.Headers = value == null ? null : value.ToArray();
            }
        }

        public System.Boolean CanExecute
        {
            get
            {
                return _baseObject.CanExecute;
            }
        }

        public System.String Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        public System.Boolean IsGeneratedPipeElementValid()
        {
            // _baseObject is assigned only in the constructor, so this reports whether a base
            // object was supplied.
            return this._baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
			// Runs when the last lifetime token on this contract is revoked. Without a lease, the
			// method stops after the base call.
			base.OnFinalRevoke();
			var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lifetime == null)
				return;
			try
			{
				// Removes this object as a sponsor of its own lease. Any exception is ignored so
				// the remaining steps still run.
				lifetime.Unregister(this);
			}
			catch
			{
			}
			// Looks up a non-public instance method named Cancel on the lease's runtime type and
			// invokes it with no arguments. If no such method exists, nothing is invoked. An
			// exception from this Invoke is not caught here.
			System.Reflection.MethodInfo method = lifetime
				.GetType()
				.GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.FirstOrDefault(info => info.Name == "Cancel");
			method?.Invoke(lifetime, null);
        }
    }
}
