/*
 * Exposes an IDeviceDiagnosis implementation across a System.AddIn contract boundary by forwarding
 * each call, property and event subscription to the wrapped base object. The two asynchronous
 * operations return void. They take a caller-supplied RemoteCompletionSource and hand it, together
 * with a deferred call to the base object, to CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask.
 * CanExecuteChanged subscriptions arrive from the other side as event remote objects. Each one is
 * paired in a dictionary with a local event adapter, so the same remote object can later detach
 * the exact handler it attached. When the final lifetime token is revoked, OnFinalRevoke releases
 * the remoting lease.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;



namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    public class IDeviceDiagnosisGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// The wrapped implementation that every member forwards to; IsGeneratedPipeElementValid
        /// reports whether it is non-null.
        /// </summary>
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosis _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		/// <summary>
		/// Maps each registered event remote object to the adapter whose Handler was attached to
		/// the base object, so unregistering can detach that same delegate; registering the same
		/// key twice makes Dictionary.Add throw before a second handler is attached.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject, CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter> _CanExecuteChangedIDeviceDiagnosisDictionary = new System.Collections.Generic.Dictionary<CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject, CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter>();
        
        public IDeviceDiagnosisGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosis baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			// Reading DispatcherService means a null serviceLibrary fails here with
			// NullReferenceException.
			_uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        #region Methods
        public void GetDeviceNotificationsAsync(Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress,Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceNotification[]> completionSource)
        {
            // The progress reporter is wrapped only when it is non-null, and the base call runs
            // only when ExecuteTask invokes the lambda; the method itself returns nothing, so
            // completionSource is the channel handed along for the outcome.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetDeviceNotificationsAsync(progress == null ? null : new IProgressGeneratedAdapter<int>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
        }
        
        public void DeleteDiagnosisMemoryAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            // Same deferred pattern as above, with no progress reporting.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DeleteDiagnosisMemoryAsync(), completionSource, _serviceLibrary);
        }
        
        public Zallevia.Connection.Contract.Device.DeviceNotification GetDeviceStatus_2104436731()
        {
            // A plain synchronous pass-through to the base object.
            return _baseObject.GetDeviceStatus();
        }
        
        public void RegisterCanExecuteChangedIDeviceDiagnosisEvent(CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // The pairing is stored before subscribing, so a duplicate key throws here and leaves
            // the base event untouched.
            _CanExecuteChangedIDeviceDiagnosisDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.CanExecuteChanged += adapter.Handler;
        }
        
        public void UnregisterCanExecuteChangedIDeviceDiagnosisEvent(CanExecuteChangedIDeviceDiagnosisEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIDeviceDiagnosisEventGeneratedAdapter adapter = null;
            _CanExecuteChangedIDeviceDiagnosisDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            // An unknown or already removed event remote object is ignored, so a repeated
            // unregister does nothing.
            if(adapter == null) return;
            _baseObject.CanExecuteChanged -= adapter.Handler;
            _CanExecuteChangedIDeviceDiagnosisDictionary.Remove(eventGeneratedRemoteObject);
        }
        #endregion
        
        #region Properties
        public System.Collections.Generic.KeyValuePair<string,string>[] Headers
        {
			get
			{
					return _baseObject.Headers;
			}
			set
			{
					// Null stays null; any other array is replaced by a new one from ToArray
					// before it reaches the base object.
					_baseObject.Headers = value != null? value.ToArray() : null;
			}
		}

        public bool CanExecute
        {
			get
			{
					return _baseObject.CanExecute;
			}
		}

        public string Name
        {
			get
			{
					return _baseObject.Name;
			}
		}

        #endregion
        
        public bool IsGeneratedPipeElementValid()
        {
		    return _baseObject != null;
        }

        /// <summary>
        /// Runs after the last lifetime token is revoked: base cleanup first, then this object is
        /// removed as a sponsor from its lease with any failure ignored, and finally a non-public
        /// instance method named Cancel is invoked on the lease if its runtime type has one.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            // Without a lease there is nothing to unregister or cancel.
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch (Exception)
            {
            }

            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }
    }
}
