/*
 * Add-in side of the IFirmwareUpdate contract, wrapping the real implementation so the host
 * adapter can call it across the AppDomain boundary. Both asynchronous methods run the base
 * object's Task through CrossBoundaryTaskExecuterGeneratedTypes, which reports into the host's
 * completion source, and no per-call cancellation state is kept. For CanExecuteChanged, each host
 * event remote object is paired with a CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter whose
 * Handler is attached to the base object. The event remote object then raises the host handler
 * with the host adapter as sender, and OnFinalRevoke ends the remoting lease.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using System.IO;
    using System.Linq;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Connection.Contract;
    using Zallevia.Connection.Contract.Device;
    
    
    // The 'Remote Object' is a wrapper to make the actual object over an AppDomain border
		public class CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
			/// <summary>
			/// Passed as sender on every raise, so host subscribers see the adapter rather than the
			/// base object.
			/// </summary>
			private IFirmwareUpdateGeneratedAdapter _wrappedObject;

			private ServiceTypeLibrary _serviceLibrary;

			/// <summary>
			/// The host subscriber's handler; Dispose sets it to null, after which Invoke does
			/// nothing.
			/// </summary>
			private System.EventHandler _eventHandler;

			public CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject(IFirmwareUpdateGeneratedAdapter wrappedObject, System.EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
			{
				_wrappedObject = wrappedObject;
				_eventHandler = eventHandler;
				_serviceLibrary = serviceLibrary;
			}

			public void Invoke(System.EventArgs args)
			{
					if ((_eventHandler != null))
					{
						_eventHandler(_wrappedObject, args);
					}
			}
        
			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			/// <summary>
			/// Only the disposing path does work. It drops both references and unregisters this
			/// object from its remoting lease, ignoring any failure from Unregister.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					_eventHandler = null;
					_wrappedObject = null;
                 //dispose of the remote service lifetime
                 if (this.GetLifetimeService() is System.Runtime.Remoting.Lifetime.ILease lifetime)
                 {
                     try
                     {
                         lifetime.Unregister(this);
                     }
                     catch
                     { }
                 }
                }
			}
        
    }
    
    public class IFirmwareUpdateGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        // This is where the real object on the addin side is
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate _baseObject;
        // This is a helper object to create remote objects
        private ServiceTypeLibrary _serviceLibrary;
        // needed to switch to the UI thread
        private readonly IDispatcherService _uiDispatcher;
        // variables for events
        private System.Collections.Generic.Dictionary< CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject , CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter> _CanExecuteChangedIFirmwareUpdateDictionary = new System.Collections.Generic.Dictionary<CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject, CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter>();
        
        public IFirmwareUpdateGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // Reads the dispatcher service right away, so serviceLibrary must not be null.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public void UpdateFirmwareAsync(System.IO.Stream firmware, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            // The base call is started inside the delegate, so it begins when the executer invokes
            // it. The progress remote object is wrapped in an IProgressGeneratedAdapter, giving
            // the base object a plain IProgress<int>, and null stays null.
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IFirmwareUpdate)(_baseObject)).UpdateFirmwareAsync(firmware, ((progress == null)
                                ? null
                                : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary))), completionSource, _serviceLibrary);
        }
        
        public void GetFirmwareVersionAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<string> completionSource)
        {
            // The executer receives the base object's Task<string> and reports its result into
            // completionSource.
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<System.String>(() => ((IFirmwareUpdate)(_baseObject)).GetFirmwareVersionAsync(), completionSource, _serviceLibrary);
        }
        
        public void RegisterCanExecuteChangedIFirmwareUpdateEvent(CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // Registering the same event object twice makes Dictionary.Add throw before the
            // handler is attached to the base object.
            CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter eventHandler = new CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIFirmwareUpdateDictionary.Add(eventGeneratedRemoteObject, eventHandler);
            ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).CanExecuteChanged += new System.EventHandler(eventHandler.Handler);
        }
        
        public void UnregisterCanExecuteChangedIFirmwareUpdateEvent(CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter eventHandler;
            // An unknown event object returns without change. The new EventHandler below matches
            // the one added in Register, because both target the same method on the same adapter.
            _CanExecuteChangedIFirmwareUpdateDictionary.TryGetValue(eventGeneratedRemoteObject, out eventHandler);
            if ((eventHandler == null))
            {
                return;
            }
            ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).CanExecuteChanged -= new System.EventHandler(eventHandler.Handler);
            _CanExecuteChangedIFirmwareUpdateDictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public System.Collections.Generic.KeyValuePair<string, string>[] Headers
        {
            get
            {
                    return ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).Headers;
            }
            // The incoming array is copied before it is stored, and null is stored as null.
            set
            {
                    ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).Headers = ((value != null)
                                ? value.ToArray()
                                : null);
            }
        }
        
        public bool CanExecute
        {
            get
            {
                    return ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).CanExecute;
            }
        }
        
        public string Name
        {
            get
            {
                    return ((Zallevia.Connection.Contract.Device.IDeviceFunction)(_baseObject)).Name;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // True while a base object is held.
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
         // After the base revoke, the lease is unregistered with any failure ignored. Then the
         // lease type's non-public instance method named Cancel, if present, is found by
         // reflection and invoked.
         base.OnFinalRevoke();
         //dispose of the remote service lifetime
         if (this.GetLifetimeService() is System.Runtime.Remoting.Lifetime.ILease lifetime)
         {
             try
             {
                 lifetime.Unregister(this);
             } catch {}
             var cancelMethod = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
             cancelMethod?.Invoke(lifetime, null);
         }
        }
    }
}
